using UnityEngine;
using System.Collections.Generic;

public class GameplayCache : MonoBehaviour
{
	

	
	private static GameplayCache _cache;
	private float currentBombInitialPosY;
	private List<HealthCard> m_healthCards;
	
	//business
	void Awake()
	{
			currentBombInitialPosY=0;
			m_healthCards=new List<HealthCard>();
	}
	
	void addHealthCard(HealthCard _card)
	{
			m_healthCards.Add(_card);
	}
	
	public float getBombPos()
	{
			return currentBombInitialPosY;
	}
	
	public void setBombPosY(float pos)
	{
			currentBombInitialPosY=pos;
	}
	

	//static property
	public static GameplayCache Instance
	{
		get
		{
			// Created on first use: if none exists yet, or it was destroyed (Unity's == null sees
			// that), a new GameObject carrying the component is made. Awake runs inside
			// AddComponent, so the list is ready before the getter returns.
			return _cache != null ? _cache : (_cache=new GameObject("GameplayCache").AddComponent<GameplayCache> ());
		}
	}
}
