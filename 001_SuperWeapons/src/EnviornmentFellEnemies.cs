/*
 * Abstract base that gives environment-killed enemies a shared set of fields (model, animator,
 * health, wave number, position, difficulty) and exposes only their health manager.
 */
using UnityEngine;

public abstract class EnviornmentFellEnemies : MonoBehaviour
{
	public int m_startAnimation;
	protected Game _game;
	protected HealthManager _healthManager;
	protected int m_waveNo;
	[SerializeField]protected Animator _animator;		
	[SerializeField]protected GameObject _model;
 	[SerializeField]protected int health;
	protected bool dead;
	[SerializeField]protected Vector3 m_position;
	[SerializeField]protected EnumData.ENEMY_DIFFICULTY m_difficulty; 
	protected Vector3 pos;
	
	public HealthManager getHealthManager()
	{
		return _healthManager;
	}
}
