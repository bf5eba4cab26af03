/*
 * Collects the string keys used as notification names and achievement identifiers, so senders and
 * listeners can share one field instead of retyping the text. Each member is static readonly, so
 * its string is fixed once the class initialises. Unlike const, these fields cannot serve as
 * switch case labels or as attribute arguments.
 */
using UnityEngine;

public static class NotificationList {

	/// <summary>
	/// A field name and its string often differ: here gameOverUI holds "showGameOverWindow". Code
	/// that matches raw strings must use the value, not the field name.
	/// </summary>
	public static readonly string gameOverUI				= "showGameOverWindow";
	public static readonly string pauseBtnClicked			= "pauseBtnClicked";
	public static readonly string resumeGame				= "resumeGame";
	public static readonly string playerDead				= "playerDead";
	/// <summary>
	/// playerAttacked holds the longer "playerAttackedByEnemy".
	/// </summary>
	public static readonly string playerAttacked			= "playerAttackedByEnemy";
	public static readonly string createSkeleton			= "createSkeleton";
	public static readonly string createDino					= "createDino";
	public static readonly string createSukar				= "createSukar";
	public static readonly string createSlime				= "createSlime";
	public static readonly string createHalfHumanMonster	= "createHalfHumanMonster";
	public static readonly string create4LegMonster			= "create4LegMonster";
	public static readonly string PARTY_CARD_SELECTED		= "partyCardSelected";
	public static readonly string enemyKilledInParty		= "enemyKilledInParty";	
	public static readonly string destroyWeaponCompletely	= "destroyWeaponCompletely";
	public static readonly string enemyGoneMultiplayer		= "enemyGoneMultiplayer";

	//ENEMY NOTIFICATIONS

	public static readonly string createZombieAddam	= "createZombieAddam";
	public static readonly string createZombieGirl	= "createZombieGirl";
	public static readonly string createZombieBrain = "createZombieBrain";
	public static readonly string createZombieBandage	= "createZombieBandage";
	public static readonly string createBats	= "createBats";
	
	/// <summary>
	/// Boss keys run from L10 to L60 in steps of ten, each one a separate field.
	/// </summary>
	public static readonly string createBossL10	= "createBossL10";
	public static readonly string createBossL20	= "createBossL20";
	public static readonly string createBossL30	= "createBossL30";
	public static readonly string createBossL40	= "createBossL40";
	public static readonly string createBossL50	= "createBossL50";	
	public static readonly string createBossL60	= "createBossL60";	

	public static readonly string coinCreated		= "coinCreated";
	public static readonly string iAmDead			= "iAmDead";
	/// <summary>
	/// Holds "LoseHealth" with a capital L, unlike most keys here, which start in lower case;
	/// coinCollected likewise holds "CoinCollected".
	/// </summary>
	public static readonly string loseHealthEnemy	= "LoseHealth";

	/// <summary>
	/// Its value, "zeroAmmoShootWeaponCheck", is in camel case even though the field name is upper
	/// case.
	/// </summary>
	public static readonly string ZERO_AMMO_SHOOT_WEAPON	= "zeroAmmoShootWeaponCheck";

	public static readonly string coinCollected		= "CoinCollected";
	public static readonly string magnetActivated	= "magnetActivated";
	public static readonly string justCrossedTheLine= "justCrossedTheLine";

	public static readonly string showWeapon		= "showWeapon";
	public static readonly string hideWeapon		= "hideWeapon";
	public static readonly string justAddAmmo		= "justAddAmmo";
	/// <summary>
	/// shootWeapon and throwWeapon hold the short strings "Shoot" and "Throw", not their field
	/// names.
	/// </summary>
	public static readonly string shootWeapon		= "Shoot";
	public static readonly string throwWeapon		= "Throw";
	
	public static readonly string enemyEntersHouse	= "EnemyEntersHouse";
	/// <summary>
	/// pulledByMagnet holds "changeStateToPulledByMagnet", so the value, not the field name, is the
	/// text that appears wherever raw strings are compared.
	/// </summary>
	public static readonly string pulledByMagnet	= "changeStateToPulledByMagnet";

	//ACHIEVEMENT KEYS.!!!!!!!-------------------------------
	
	public static readonly string A_kill100_enemies = "A_kill100_enemies";
	/// <summary>
	/// Each achievement key holds a string identical to its field name, and each begins with "A_".
	/// </summary>
	public static readonly string A_kill100_pistol = "A_kill100_pistol";
	public static readonly string A_kill100_gravitygun = "A_kill100_gravitygun";
	public static readonly string A_kill100_plasma = "A_kill100_plasma";
	public static readonly string A_diein15sec = "A_diein15sec";
	public static readonly string A_collect_5000coins = "A_collect_5000coins";
	public static readonly string A_collect_10000coins = "A_collect_10000coins";
	public static readonly string A_collect_local_1000coins = "A_collect_local_1000coins";
	public static readonly string A_block_ebullets100 = "A_block_ebullets100";
	public static readonly string A_equip_all_weapons = "A_equip_all_weapons";
	public static readonly string A_touch_monster_10 = "A_touch_monster_10";
	public static readonly string A_survive_30_waves = "A_survive_30_waves";
	public static readonly string A_survive_10_waves = "A_survive_10_waves";
	public static readonly string A_survive_10_nohit = "A_survive_10_nohit";
	public static readonly string A_kill_30_1min = "A_kill_30_1min";
	public static readonly string A_kill_50_fence = "A_kill_50_fence";
	public static readonly string A_complete_10cha_3stars = "A_complete_10cha_3stars";
	public static readonly string A_complete_all_cha_3stars = "A_complete_all_cha_3stars";
	public static readonly string A_use_pistol_5waves = "A_use_pistol_5waves";
	public static readonly string A_survive_50_waves = "A_survive_50_waves";
	public static readonly string A_move_500_lane = "A_move_500_lane";
	public static readonly string A_kill5000_enemies = "A_kill5000_enemies";
	public static readonly string A_kill100_rocket = "A_kill100_rocket";
	public static readonly string A_kill100_chaingun = "A_kill100_chaingun";	

}
