/// <summary>
/// Base for states run by FiniteStateMachine&lt;T&gt;. getName returns m_name, which stays null
/// unless a subclass sets it.
/// </summary>
public abstract class FSMState<T>
{
    protected string m_name;
    protected FSMState ()
    {
    }
    public abstract void Enter(T entity);          // This is executed when the state is entered           
    public abstract void Execute(T entity);        // This is called by the state machines Update function           
    public abstract void Exit(T entity);           // This is called when the state is exited    
    public string getName() {
        return m_name;
    }
}
