/*
 * Plays the game's sound effects through SoundManager, with one static method per event; each
 * method names a clip, and many also pass a fourth value between 0.05 and 1.0 chosen per clip. The
 * play methods need no instance. The Instance property creates a SoundSystem object, whose Start
 * keeps it across scene loads and sets SoundManager's SFX cap to 4. Two static AudioSource handles
 * keep the heartbeat and flame sounds so they can be stopped later.
 */
using UnityEngine;
using KGFUtils.Settings;
using UnityEngine.UI;

public class SoundSystem : MonoBehaviour
{
    /// <summary>
    /// Handle to the heartbeat source returned by PlaySFX; while it is non-null, playHeartbeatsound
    /// won't start another, and Awake clears it.
    /// </summary>
    static AudioSource heartBeat=null;
    /// <summary>
    /// Holds the most recent flame sound so stopFlamegunsound has something to stop.
    /// </summary>
    static AudioSource flamegun=null;
    #region create the instance of itself

    //here is the self instance
    private static SoundSystem _soundSystem = null;
    public static SoundSystem Instance
    {
        get
        {
			// Created on first access and cached after that. The static play methods never read
			// Instance, so Start's scene persistence and SFX cap only take effect once something
			// reads Instance or a SoundSystem is present in the scene.
			return _soundSystem ?? (_soundSystem = new GameObject("SoundSystem").AddComponent<SoundSystem>());
        }
    }

    #endregion

    #region life part in Unity life cycle

    void Start()
    {
        DontDestroyOnLoad(gameObject);

        SoundManager.SetSFXCap(4);
    }

    #endregion

    /*
     * list of sound functionalities
     * 
     */

	//---------------------------
    public static void playRoundSound()
    {
        SoundManager.PlaySFX("roundsound");
    }

    public static void playTickSound()
    {
        SoundManager.PlaySFX("Second");
    }

    public static void playCardFlipSound()
    {
        SoundManager.PlaySFX("cardflip");
    }

    public static void playWeaponPickSound()
    {
        SoundManager.PlaySFX("weaponpicksound");
    }

    public static void playFuseSound()
    {
        SoundManager.PlaySFX("roundsound");
    }

    public static void playNegativeSound()
    {
        SoundManager.PlaySFX("negativesound");
    }

	//-----------------------

	//batsound
	public static void playBatSound() {
		SoundManager.PlaySFX ("batsound",false, 0.0f, 0.8f);
	}

	//female haha
	public static void playHAHASound() {
		SoundManager.PlaySFX ("femalehaha",false, 0.0f, 0.8f);
	}

	public static void playSmallExplosionSound() {
		SoundManager.PlaySFX ("smallexplosion");
	}

	public static void playMeteorSound() {
		SoundManager.PlaySFX ("meteorsound", false, 0.0f, 0.8f);
	}

	public static void playGirlScream() {
		SoundManager.PlaySFX ("girlscream",false, 0.0f, 0.6f);
	}

	public static void playSpinSound() {
		SoundManager.PlaySFX ("roul",false, 0.0f, 0.3f);
	}

	public static void playSpinWinSound() {
		SoundManager.PlaySFX ("spinwin",false, 0.0f, 0.9f);
	}

	public static void playSlashSound() {
		SoundManager.PlaySFX ("slash",false, 0.0f, 0.4f);
	}

	public static void playWeaponPlacedSound() {
		SoundManager.PlaySFX ("weaponplaced", false, 0.0f, 1.0f);
	}

	public static void playWeaponDestroyedSound() {
		SoundManager.PlaySFX ("weapondestroyed", false, 0.0f, 1.0f);
	}

	public static void playPigSoundReal() {
		SoundManager.PlaySFX ("pig",false, 0.0f, 0.35f);
	}

	public static void playPigSound() {
		// Waits a delay from ExtRandom<float>.getRandomNo(1, 3) before playing the pig clip;
		// vp_Timer later calls playPigSoundReal, so this call returns at once.
		float time = ExtRandom<float>.getRandomNo(1, 3);
		vp_Timer.In (time, new vp_Timer.Callback (playPigSoundReal));
	}


	//zombieeat
	public static void playZombieEat() {
		SoundManager.PlaySFX ("zombieeat",false, 0.0f, 1.0f);
	}

	//monsterscream
	public static void playMonsterScream() {
		SoundManager.PlaySFX ("monsterscream",false, 0.0f, 0.8f);
	}

	//monstergrowl
	public static void playMonsterGrowl() {
		SoundManager.PlaySFX ("monstergrowl",false, 0.0f, 0.8f);
	}

	public static void playEnemyGrabbedSound() {
		SoundManager.PlaySFX ("pushed",false, 0.0f, 0.4f);
	}

	public static void playWoodCreakSound() {
		SoundManager.PlaySFX ("woodcreak");
	}

	public static void playMovementChangeSound() {
		SoundManager.PlaySFX ("femalemovechange");
	}

	public static void playAngryModeSound() {
		SoundManager.PlaySFX ("angrymonster", false, 0.0f, 0.7f);
	}

	public static void playfourLegmonsterattack() {
		SoundManager.PlaySFX ("4legattack",false,0.0f, 0.3f);
	}

	public static void playHeartbeatsound () {
		// Starts the heartbeat only when no handle is held and keeps the returned source, so
		// repeated calls don't start it again; Unity's == also treats a destroyed AudioSource as
		// null.
		if (heartBeat == null)
		{
			heartBeat = SoundManager.PlaySFX ("heartbeat", true);
		}
	}

	public static void stopHeartbeatsound() {
		// The AudioSource bool check is false for null or destroyed sources, so this does nothing
		// if the heartbeat was never started.
		if (heartBeat) {
			SoundManager.StopSFXObject (heartBeat);
		}
	}

	public static void playFireworkSound() {
		SoundManager.PlaySFX ("firework", false, 0.0f, 0.8f);
	}

	public static void playRocketLaunchSound() {
		SoundManager.PlaySFX ("rocketlaunch", false, 0.0f, 0.7f);
	}

	public static void playPlayerMoveSound() {
		SoundManager.PlaySFX ("playermove", false, 0.0f, 0.5f);
	}

	public static void playWoodImpactSound() {
		SoundManager.PlaySFX ("woodimpact", false, 0.0f, 0.9f);
	}

	public static void playElectricHitSound(float intensity=0.4f) {
		SoundManager.PlaySFX ("electrichit", false, 0.0f, 0.3f);
	}

	public static void playGravityGunSound() {
		SoundManager.PlaySFX ("gravitygun", false, 0.0f, 0.4f);
	}

	public static void playNextWaveComingSound() {
		SoundManager.PlaySFX ("nextwavecoming", false, 0.0f, 0.8f);
	}

	public static void playBossL10DeathSound() {
		SoundManager.PlaySFX ("bossl10_death");
	}

	public static void playAchievementDownSound() {
		SoundManager.PlaySFX ("achdown", false, 0.0f, 0.9f);
	}

	public static void playSheepSound() {
		SoundManager.PlaySFX ("sheep1", false, 0.0f, 0.1f);
	}

	public static void playBossL10PESound() {
		SoundManager.PlaySFX ("bossl10_deathpesound");
	}

	public static void playPlayerHealthLoss(float val = 0.6f) {
		SoundManager.PlaySFX ("playerhurt");
	}

	public static void playWoodBreakSound() {
		SoundManager.PlaySFX ("woodbreak", false, 0.0f, 0.7f);
	}

	public static void playScoreUpdateSound() {
		SoundManager.PlaySFX ("score_update");
	}

	public static void playPickup2sound() {
		SoundManager.PlaySFX ("pickup2");
	}

	public static void playPickupsound() {
		SoundManager.PlaySFX ("pickup");
	}

	public static void playBossL10BombSound() {
		SoundManager.PlaySFX ("bossl10_attackpesound");
	}

	public static void playHealthGeneratedSound ()
	{
		SoundManager.PlaySFX ("healthgenerated");
	}

	public static void playEnemyHitSound()
	{
		SoundManager.PlaySFX ("enemyhitarrow", false, 0.0f, 0.05f);
	}

	public static void playMonsterComingSound()
	{
		SoundManager.PlaySFX ("monstercomingsound1");
	}

	public static void playDeepGrowSound()
	{
		SoundManager.PlaySFX ("deep", false, 0.0f, 0.6f);
	}

	public static void playPlayerHitGore1Sound()
	{
		SoundManager.PlaySFX ("playerhitgore1");
	}

	public static void playHealthUsedSound()
	{
		SoundManager.PlaySFX ("healthused");
	}

	public static void playBulletHitBullet()
	{
		SoundManager.PlaySFX ("bullethitbullet");
	}

	public static void playBulletHitBullet2()
	{
		SoundManager.PlaySFX ("bullethitbullet5");
	}

	public static void playSkeletonFireSound()
	{
		SoundManager.PlaySFX ("skeletonfiresound");
	}

	public static void playChallengeComplete()
	{
		SoundManager.PlaySFX ("challengecomplete");
	}

	public static void playOutOfAmmoSound()
	{
		SoundManager.PlaySFX ("outofammo");
	}

	public static void playButtonClickSound()
	{
		SoundManager.PlaySFX ("clicksound");
	}

	//A normal death, missile wont play this sound
	public static void playNormalDeadSound(AudioSource s)
	{
		SoundManager.PlaySFX ("skeletondead");
	}

	public static void playSkeletonDeadSound(AudioSource s)
	{
		// Makes up to three separate rolls in turn. If Chance(a, b) is an a-in-b chance, the four
		// clips play about 40%, 24% (0.6×0.4), 21.6% (0.36×0.6) and 14.4% (0.36×0.4) of the time.
		if (ExtRandom<int>.Chance (40, 100)) {
			SoundManager.PlaySFX ("enemyhitbreak");
		} else if (ExtRandom<int>.Chance(40, 100)) {
			SoundManager.PlaySFX ("enemyhitbreak2");
		} else if (ExtRandom<int>.Chance (60, 100)) {
			SoundManager.PlaySFX ("enemykill", false, 0f, 0.6f);
		} else {
			SoundManager.PlaySFX ("skeletondead", false, 0f, 0.7f);
		}
	}

	public static void playCoinSound()
	{
		SoundManager.PlaySFX ("coin", false, 0.0f, 0.8f);
	}

	public static void playZombieRisingSound()
	{
	}

	public static void playPlayerTrickSound()
	{
	}

	public static void playRocketLauncherFireSound(AudioSource s)
	{
		// Plays the rocket clip, loaded by SoundManager.Load, on the AudioSource the caller passes
		// rather than by clip name; playMegaHammerSound works the same way.
		SoundManager.PlaySFX (s, SoundManager.Load ("rocket"));
	}

	public static void playPistolGunFireSound(){
		SoundManager.PlaySFX ("pistol", false, 0.0f, 0.2f);
	}

	public static void playPlasmaGunFireSound(){
		SoundManager.PlaySFX ("plasma", false, 0.0f, 0.2f);
	}

	public static void playMegaHammerSound(AudioSource s){
		SoundManager.PlaySFX (s, SoundManager.Load ("megahammer"));
	}

	public static void playChainGunFireSound(){
		SoundManager.PlaySFX ("chaingun", false, 0.0f, 0.2f);
	}

	public static void playFlameGunFireSound(){
		// Each call replaces the stored handle, so stopFlamegunsound stops only the flame sound
		// started last.
		flamegun =  SoundManager.PlaySFX ("flame", false, 0.0f, 0.07f);
	}
	public static void stopFlamegunsound(){
		if (flamegun) {
			SoundManager.StopSFXObject (flamegun);
		}
	}

	public static void stopSoundEffect(AudioSource s){
		// Stops any source the caller holds, such as one it passed to playRocketLauncherFireSound.
		SoundManager.StopSFXObject (s);
	}
	public static void playExplosionSBSound()
	{
		SoundManager.PlaySFX ("timebomb", false, 0.0f, 0.7f);
	}

	public static void playExplosionTimedBombSound()
	{
		SoundManager.PlaySFX ("timebomb", false, 0.0f, 0.9f);
	}
	public static void playExplosionMeteorBombSound()
	{
		SoundManager.PlaySFX ("meteorbomb", false, 0f, 0.9f);
	}

	public static void playExplosionAreaBombSound()
	{
		SoundManager.PlaySFX ("areabomb", false, 0f, 0.9f);
	}

	public static void playExplosionLaneBombSound()
	{
		SoundManager.PlaySFX ("lanebomb", false, 0f, 0.9f);
	}

	void Awake()
	{
        // The static handle outlives any one SoundSystem object, so each new instance clears it
        // when it wakes.
        heartBeat = null;
	}
}
