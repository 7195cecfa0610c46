/*
 * Builds the start-up procedure machine. Initialize scans the running assembly for classes that
 * carry ProcedureTypeAttribute and creates one instance of the type each attribute names. It then
 * hands the list to FsmManager, which makes an FSM owned by this manager. StartProcedure switches
 * that FSM to a state type, so Initialize must run first; Shutdown drops the FSM reference.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using GameFramework.Fsm;

namespace GameFramework.Procedure
{
    public interface IProcedureManager
    {
    }

    /// <summary>A start-up step: a state of the procedure machine.</summary>
    public abstract class ProcedureBase : FsmState<IProcedureManager>
    {
    }

    /// <summary>Marks a procedure; ProcedureManager makes one of each marked type.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ProcedureTypeAttribute : Attribute
    {
        public ProcedureTypeAttribute(Type type)
        {
            Type = type;
        }

        public Type Type { get; }
    }

    internal class ProcedureManager : GameFrameModule, IProcedureManager
    {
        private Fsm<IProcedureManager> m_Fsm;

        internal override int Priority
        {
            get { return ModulePriority.ProcedurePriority; }
        }

        /// <summary>Builds the procedure machine from the classes marked [ProcedureType].</summary>
        public void Initialize(FsmManager fsmManager)
        {
            var procedures = new List<FsmState<IProcedureManager>>();
            // Only the executing assembly is scanned, so a procedure compiled into another
            // assembly is not found.
            foreach (Type type in Assembly.GetExecutingAssembly().GetTypes())
            {
                var mark = type.GetCustomAttribute<ProcedureTypeAttribute>();
                if (mark != null)
                {
                    // The instance is made from the type in the attribute's argument, not from the
                    // class the attribute sits on. That type must derive from ProcedureBase, or
                    // the cast throws.
                    procedures.Add((ProcedureBase)Activator.CreateInstance(mark.Type));
                }
            }
            m_Fsm = fsmManager.CreateFsm<IProcedureManager>(this, procedures);
        }

        public void StartProcedure(Type procedureType)
        {
            m_Fsm.ChangeState(procedureType);
        }

        internal override void Start()
        {
        }

        internal override void Update(float elapseSeconds, float realElapseSeconds)
        {
        }

        internal override void Shutdown()
        {
            m_Fsm = null;
        }
    }
}
