/*
 * A generic finite state machine keyed by state type, sharing one context object with all its
 * states. Each state subclass is built by reflection, cached in a dictionary and reached through
 * its type. Start must run first, because Switch, SwitchToNew and IsCurrently all read the current
 * state. Switch reuses a cached instance, while SwitchToNew disposes the cached one and builds a
 * fresh instance. Every transition calls Leave on the old state, then Enter on the new one before
 * it becomes current.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace FSM {
  public class State<C> {
    private StateMachine<C> machine;

    public State( StateMachine<C> machine ) {
      this.machine = machine;
    }

    public StateMachine<C> Machine {
      get {
        return machine;
      }
    }

    public C Context {
      get {
        return this.Machine.Context;
      }
    }

    /// <summary>
    /// Create runs once per built instance; Enter and Leave run on every transition into and out of
    /// it.
    /// </summary>
    public virtual void Create() { }
    public virtual void Enter() { }
    public virtual void Leave() { }
    public virtual void Dispose() { }
  }

  public class StateMachine<C> {
    private IDictionary<Type, State<C>> states;
    private State<C> currentState;
    private C context;

    public StateMachine( C context ) {
      this.states = new Dictionary<System.Type, State<C>>();
      this.context = context;
    }

    public State<C> CurrentState {
      get {
        return currentState;
      }
    }

    public C Context {
      get {
        return context;
      }
    }

    public bool IsStarted {
      get {
        return ( CurrentState != null );
      }
    }

    /// <summary>
    /// Start always builds a new instance and calls no Leave, so it expects no current state.
    /// </summary>
    public void Start( Type t ) {
      State<C> s = createAndInit( t );
      s.Enter();
      currentState = s;
    }

    public void Start<T>() {
      Start( typeof( T ) );
    }
    
    public void Switch( Type t ) {
      // Switching to the current type returns early, so neither Leave nor Enter runs.
      if( IsCurrently( t ) ) {
        return;
      }
      currentState.Leave();
      State<C> s;
      if( !states.ContainsKey( t ) ) {
        s = createAndInit( t );
      } else {
        s = states[t];
      }
      s.Enter();
      currentState = s;
    }

    public void Switch<T>() {
      Switch( typeof( T ) );
    }

    public void SwitchToNew( Type t ) {
      if( IsCurrently( t ) ) {
        return;
      }
      currentState.Leave();
      if( states.ContainsKey( t ) ) {
        // The disposed instance stays in the dictionary until createAndInit overwrites its entry
        // below.
        states[t].Dispose();
      }
      currentState = createAndInit( t );
      currentState.Enter();
    }

    public void SwitchToNew<T>() {
      SwitchToNew( typeof( T ) );
    }

    public bool IsCurrently( Type t ) {
      return currentState.GetType() == t;
    }

    public bool IsCurrently<T>() {
      return IsCurrently( typeof( T ) );
    }

    private State<C> createState( Type t ) {
      // State types need a public constructor taking exactly a StateMachine<C>; GetConstructor
      // returns null when there is none.
      ConstructorInfo c = t.GetConstructor( new Type[] { typeof( StateMachine<C> ) } );
      // The `as` cast yields null if the built object is not a State<C>.
      return c.Invoke( new object[] { this } ) as State<C>;
    }

    private State<C> createState<T>() {
      return createState( typeof( T ) );
    }
    
    private State<C> createAndInit( Type t ) {
      State<C> s = createState( t );
      s.Create();
      // The indexer replaces any earlier instance cached for the same type.
      states[t] = s;
      return s;
    }
    
    private State<C> createAndInit<T>() {
      return createAndInit( typeof( T ) );
    }

  }
}
