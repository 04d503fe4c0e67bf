/*
 * Running and Paused states for the Spawner's machine. Running starts the spawn coroutine on
 * Enter. On Leave it stops the coroutine and subtracts the elapsed time from FactualInitialDelay,
 * so a resumed run waits only what is left. Paused sets every spawned object's speed to zero.
 * Interval keeps the last two pushed times, and its Size is the gap between them.
 */
using System.Collections;
using FSM;
using System.Collections.Generic;

namespace SpawnerStates {

  public class Running : State<Spawner> {
    private IEnumerator spawnCoroutine;
    private Interval timer;

    public Running( StateMachine<Spawner> m ) : base( m ) { }

    /// <summary>
    /// Create runs on first entry or via SwitchToNew. It destroys spawned objects from a copy,
    /// since Spawn's OnDestroy handler removes entries from the underlying list.
    /// </summary>
    public override void Create() {
      IList<Destroyable> s = new List<Destroyable>();
      foreach( Destroyable d in Context.Spawned ) {
        s.Add( d );
      }
      foreach( Destroyable d in s ) {
        d.destroy( null );
      }
      Context.FactualInitialDelay = Context.initialDelay;
      timer = new Interval();
    }

    public override void Enter() {
      timer.PushNow();
      Context.OnSpawn += RememberSpawnTime;
      spawnCoroutine = Context.SpawnCoroutine();
      Context.StartCoroutine( spawnCoroutine );
      Context.SetSpeedDirectly( Context.speed );
    }

    public override void Leave() {
      // For example, with a delay of 3 and 1.2 s since Enter or the last spawn, the next run waits
      // 1.8 s.
      Context.FactualInitialDelay -= timer.PushNow();
      Context.OnSpawn -= RememberSpawnTime;
      Context.StopCoroutine( spawnCoroutine );
    }

    private void RememberSpawnTime( Destroyable d ) {
      timer.PushNow();
      // After each spawn, the countdown restarts at the full delay from this moment.
      Context.FactualInitialDelay = Context.delay;
    }
  }

  public class Paused : State<Spawner> {
    public Paused( StateMachine<Spawner> m ) : base( m ) { }

    public override void Enter() {
      Context.SetSpeedDirectly( 0 );
    }
  }
}

internal class Interval {
  /// <summary>
  /// Size is meaningful only after two pushes; Enter pushes before Leave reads it.
  /// </summary>
  private float x1 = -1, x2 = -1;

  public float Size {
    get {
      return x2 - x1;
    }
  }

  public float Push( float x ) {
    x1 = x2;
    x2 = x;
    return Size;
  }

  public float PushNow() {
    return Push( UnityEngine.Time.time );
  }
}
