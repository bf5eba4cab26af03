/*
 * Flies a bat from its spawn point toward the sheep's position read in Awake, seizes the sheep on
 * contact and drags it left before both are destroyed. Awake schedules kill after 15 seconds;
 * attacked() instead plays a death animation and gore effect and kills after 0.1 seconds.
 */
using UnityEngine;
using PathologicalGames;

public class Bats : EnviornmentFellEnemies {

    Rigidbody2D body2D;
	GameObject batSheep;
	Animator _anim;

	Vector3 moveToPos;
	Vector3 dir;
	bool allowMovement;

	public void kill(){
		Destroy(_animator);
		Destroy (this.gameObject);
		moveToPos = Vector3.zero;
	}
	
	void Awake () {
		allowMovement = true;
		dead = false;
		this.name = Constants.C_ENEMY.NAMES.BATS;
		body2D = this.GetComponent<Rigidbody2D>();
		_anim = this.GetComponent<Animator>();
		
		Debug.Log("bats awake");
		moveToPos = Utility.getGame().getSheepPos();
		// The heading is fixed once here, so the bat does not follow the sheep if it moves.
		dir = moveToPos - this.transform.position;
		dir.Normalize();
		
		Invoke("kill",15);
	}
	
	// Update is called once per frame
	void Update () {
		if(moveToPos != Vector3.zero && allowMovement){
			this.transform.Translate(dir * 0.5f * Time.deltaTime);
		}
	}
	
	public void attacked(){
		if(_anim){
			_anim.SetTrigger("dead");
			SoundSystem.playPlayerHitGore1Sound();
			PoolManager.Pools["pooleffects"].Spawn("bloodheavy",this.transform.position,Quaternion.identity);
			body2D.velocity = Vector2.zero;
			Invoke("kill",0.1f);
		}
	}
	
	void Start () {
	}
	
	void killSheepAndBat(){
		Destroy(this.gameObject);
	}
	
	void movetoleft(){
		body2D.velocity = new Vector2((-Time.deltaTime)*100,0);
		Invoke("killSheepAndBat",2f);
	}
	
	public void setWaveNo(int _w){
		this.m_waveNo = _w;
	}
	
	void OnTriggerEnter2D(Collider2D _coll){
		if (_coll.gameObject.layer == LayerMask.NameToLayer("sheep")){
			allowMovement = false;
			// As a child the sheep moves with the bat and is destroyed with it in killSheepAndBat.
			_coll.transform.parent = transform;
			body2D.velocity = Vector2.zero;
			_coll.SendMessage("batAttackedSheep",SendMessageOptions.DontRequireReceiver);		
			Invoke("movetoleft",0.5f);
		}
	}

	void PlayAnimation () {
		
	}

	
}
