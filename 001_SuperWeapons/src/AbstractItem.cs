/*
 * Base component for pickup items: it holds Inspector-set references to the game, animator, model,
 * destruction time and position, plus an item name and main name that are returned only when the
 * item name is non-empty.
 */
using UnityEngine;

public abstract class AbstractItem : MonoBehaviour
{
	[SerializeField]
	protected Game _game;
	/// <summary>
	/// Not serialized, unlike its neighbours, so it stays unset unless code assigns it.
	/// </summary>
	protected player _player;
	[SerializeField]
	protected Animator _animator;
	[SerializeField]
	protected GameObject _model;
	[SerializeField]
	protected float destructionTime;
	[SerializeField]
	protected Vector3 m_position;
	protected string m_name;
	protected string m_mainName;
	protected AbstractItem()
	{

	}
	
	
	private void Awake()
	{
	}
	public void setName(string s)
	{
		m_name = s;
	}
	public void setMainName(string s)
	{
		m_mainName = s;
	}
	public GameObject getModel()
	{
		return _model;
	}
	public string getMainName()
	{
		if(m_name.Length > 0)
		{
			return m_mainName;
		}
		return string.Empty;
	}
	public string getItemName()
	{
		if(m_name.Length > 0)
		{
			return m_name;
		}
		return string.Empty;
	}
}
