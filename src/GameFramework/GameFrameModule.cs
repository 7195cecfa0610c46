/*
 * Base contract for framework modules: each implements Start, a per-frame Update taking logical
 * and real elapsed seconds, and Shutdown, may override LateUpdate, and reports an integer
 * Priority. ModulePriority holds named priority constants.
 */
namespace GameFramework
{
    internal abstract class ModulePriority
    {
        /// <summary>
        /// Values step by ten, leaving gaps; FUIPriority at 51 fits between UIPriority and
        /// NetWorkPriority.
        /// </summary>
        public const int DebuggerPriority = 0;
        public const int ProcedurePriority = 10;
        public const int FsmPriority = 20;
        public const int LuaPriority = 30;
        public const int ObjectPoolPriority = 40;
        public const int UIPriority = 50;
        public const int NetWorkPriority = 60;
        public const int ScenePriority = 70;
        public const int PreLoadPriority = 80;
        
        public const int FUIPriority = 51;
    }
    
    //游戏框架模块抽象类
    internal abstract class GameFrameModule
    {
        //游戏框架模块优先级
        internal virtual int Priority
        {
            get
            {
                // The default 0 equals DebuggerPriority unless a module overrides it.
                return 0;
            }
        }
        //游戏框架模块轮询。
        //<param name="elapseSeconds">逻辑流逝时间，以秒为单位。</param>
        //<param name="realElapseSeconds">真实流逝时间，以秒为单位。</param>
        internal abstract void Update(float elapseSeconds, float realElapseSeconds);

        //游戏框架模块延后轮询。
        internal virtual void LateUpdate()
        {
            
        }
        //关闭并清理游戏框架模块
        internal abstract void Shutdown();

        internal abstract void Start();
    }
}
