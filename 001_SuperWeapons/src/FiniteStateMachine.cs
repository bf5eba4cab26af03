/// <summary>
/// Runs a state machine for an owner of type T. Configure stores the owner and enters the initial
/// state. Update runs the global state's Execute and then the current state's. ChangeState exits
/// the old state, remembers it as the previous one and enters the new one.
/// </summary>
public class FiniteStateMachine<T>
{
    T Owner;
    FSMState<T> CurrentState;
    FSMState<T> PreviousState;
    FSMState<T> GlobalState;

    public string getCurrentStateName() {
        return CurrentState.getName ();
    }

    public void Awake ()
    {
        CurrentState  = null;
        PreviousState = null;
        GlobalState   = null;
    }

    public void Configure(T owner, FSMState<T> InitialState)
    {
        this.Owner = owner;

        ChangeState(InitialState);
    }
    public void Update()
    {
        if (GlobalState != null) {
            GlobalState.Execute(Owner);
        }
        if (CurrentState != null) {
            CurrentState.Execute(Owner);
        }          
    }
    public void ChangeState(FSMState<T> NewState)
    {
        // Saved before Exit so RevertToPreviousState can return to it; two reverts in a row swap
        // back and forth between the same two states.
        PreviousState = CurrentState;

        if (CurrentState != null) {
            CurrentState.Exit(Owner);
        }

        CurrentState = NewState;

        if (CurrentState != null) {
            CurrentState.Enter(Owner);
        }           
    }
    public void RevertToPreviousState()
    {
        if (PreviousState != null) { 
            ChangeState(PreviousState);
        }         
    }
}
