/*
 * Generic state machines. FsmManager makes each Fsm from a set of state objects, keyed by their
 * concrete type, and updates every machine each frame. A state switches by passing a type to
 * ChangeState, and that type must be one of the states the machine was made with. The current
 * state gets OnUpdate, and on shutdown it leaves with isShutdown true before every state gets
 * OnDestroy.
 */
using System;
using System.Collections.Generic;

namespace GameFramework.Fsm
{
    /// <summary>A state machine of owner T, handed to its states.</summary>
    public interface IFsm<T> where T : class
    {
    }

    /// <summary>
    /// A state: OnInit once when its machine is made, OnEnter/OnLeave around each stay (the old state
    /// leaves before the new one enters), OnUpdate every frame while current.
    /// </summary>
    public abstract class FsmState<T> where T : class
    {
        protected internal virtual void OnInit(IFsm<T> procedureOwner)
        {
        }

        protected internal virtual void OnEnter(IFsm<T> procedureOwner)
        {
        }

        protected internal virtual void OnUpdate(IFsm<T> procedureOwner, float elapseSeconds, float realElapseSeconds)
        {
        }

        protected internal virtual void OnLeave(IFsm<T> procedureOwner, bool isShutdown)
        {
        }

        protected internal virtual void OnDestroy(IFsm<T> procedureOwner)
        {
        }

        /// <summary>May be called from OnEnter or from message handlers.</summary>
        protected void ChangeState<TState>(IFsm<T> fsm) where TState : FsmState<T>
        {
            ((Fsm<T>)fsm).ChangeState(typeof(TState));
        }
    }

    internal abstract class FsmBase
    {
        internal abstract void Update(float elapseSeconds, float realElapseSeconds);

        internal abstract void Shutdown();
    }

    internal sealed class Fsm<T> : FsmBase, IFsm<T> where T : class
    {
        /// <summary>
        /// Keyed by runtime type, so a second state of the same type replaces the first here,
        /// although both were given OnInit.
        /// </summary>
        private readonly Dictionary<Type, FsmState<T>> m_States = new Dictionary<Type, FsmState<T>>();
        /// <summary>
        /// Null until the first ChangeState, so Update does nothing before a state has been
        /// entered.
        /// </summary>
        private FsmState<T> m_Current;

        internal Fsm(IEnumerable<FsmState<T>> states)
        {
            foreach (FsmState<T> state in states)
            {
                m_States[state.GetType()] = state;
                // OnInit runs as each state is added, so states later in the sequence are not yet
                // registered when it runs.
                state.OnInit(this);
            }
        }

        internal void ChangeState(Type stateType)
        {
            if (!m_States.TryGetValue(stateType, out FsmState<T> next))
            {
                // The check comes before the old state leaves, so a bad type leaves the current
                // state as it was.
                throw new GameFrameworkException("FSM has no state " + stateType.FullName);
            }
            FsmState<T> old = m_Current;
            // m_Current is null while the old state leaves, so a ChangeState made from inside
            // OnLeave does not call OnLeave on it a second time.
            m_Current = null;
            old?.OnLeave(this, false);
            m_Current = next;
            // m_Current is set first, so a ChangeState made from OnEnter leaves this state and
            // enters the next one before this call returns.
            next.OnEnter(this);
        }

        internal override void Update(float elapseSeconds, float realElapseSeconds)
        {
            m_Current?.OnUpdate(this, elapseSeconds, realElapseSeconds);
        }

        internal override void Shutdown()
        {
            m_Current?.OnLeave(this, true);
            m_Current = null;
            // OnDestroy reaches every registered state, not only the one that was current.
            foreach (FsmState<T> state in m_States.Values)
            {
                state.OnDestroy(this);
            }
        }
    }

    /// <summary>Owns the state machines and drives them every frame.</summary>
    internal class FsmManager : GameFrameModule
    {
        private readonly List<FsmBase> m_Fsms = new List<FsmBase>();

        internal override int Priority
        {
            get { return ModulePriority.FsmPriority; }
        }

        internal Fsm<T> CreateFsm<T>(T owner, IEnumerable<FsmState<T>> states) where T : class
        {
            // The owner is not stored; the machine keeps only its states.
            var fsm = new Fsm<T>(states);
            m_Fsms.Add(fsm);
            return fsm;
        }

        internal override void Start()
        {
        }

        internal override void Update(float elapseSeconds, float realElapseSeconds)
        {
            // Iterating a copy lets an update create a machine; the new machine is first updated
            // on the next frame.
            foreach (FsmBase fsm in m_Fsms.ToArray())
            {
                fsm.Update(elapseSeconds, realElapseSeconds);
            }
        }

        internal override void Shutdown()
        {
            foreach (FsmBase fsm in m_Fsms)
            {
                fsm.Shutdown();
            }
            // After shutdown no machine is updated any more.
            m_Fsms.Clear();
        }
    }
}
