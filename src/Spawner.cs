/*
 * Spawns Destroyables through the builder at its own transform, tracks them until they raise
 * OnDestroy, and keeps their Mover speed matched to speed. An internal state machine, started in
 * Paused, controls spawning. Its states start and stop SpawnCoroutine and write
 * FactualInitialDelay, the wait before the next spawn.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Spawner:MonoBehaviour {
	public event System.Action<Destroyable> OnSpawn;
	
	private FSM.StateMachine<Spawner> machine;
	private float factualInitialDelay = 0;
	private List<Destroyable> spawned = new List<Destroyable>();
	private float previousFrameSpeed;

	public ObjectBuilder builder;

	public float delay;
	public float initialDelay;
	public float speed;

	/// <summary>
	/// The machine is built here, so it exists when Awake starts it.
	/// </summary>
	public Spawner() {
		this.machine = new FSM.StateMachine<Spawner>( this );
	}
	
	public System.Collections.Generic.IList<Destroyable> Spawned {
		get {
			return spawned.AsReadOnly();
		}
	}
	
	public FSM.StateMachine<Spawner> Machine {
		get {
			return machine;
		}
	}

	public float FactualInitialDelay {
		get {
			return factualInitialDelay;
		}
		set {
			this.factualInitialDelay = value;
		}
	}
	
	void Awake () {
		previousFrameSpeed = speed;
		machine.Start<SpawnerStates.Paused>();
		FactualInitialDelay = initialDelay;
	}

	void Update () {
		// Comparing with the last frame pushes any change of speed, from the Inspector or from
		// code, to spawned movers once.
		if( speed != previousFrameSpeed ) {
			SetSpeedDirectly( speed );
		}
		previousFrameSpeed = speed;
	}
	
	public IEnumerator SpawnCoroutine() {
		// The first wait uses the remaining delay; later waits use the full delay.
		yield return new WaitForSeconds( FactualInitialDelay );
		while( true ) {
			Spawn().GetComponent<Mover>().speed = speed;
			yield return new WaitForSeconds( delay );
		}
	}
	
	public Destroyable Spawn() {
		Destroyable res = builder.Build( this.transform.position, this.transform.rotation );
		spawned.Add( res );
		// The closure captures this exact instance, so only it is removed.
		res.OnDestroy += delegate(GameObject o) {
			spawned.Remove( res );
		};
		if( OnSpawn != null ) {
			OnSpawn( res );
		}
		return res;
	}
	
	public void SetSpeedDirectly( float s ) {
		foreach( Destroyable d in spawned ) {
			d.GetComponent<Mover>().speed = s;
		}
	}
}
