using System;
using System.Runtime.Serialization;

namespace GameFramework
{
    /// <summary>
    /// 游戏框架异常。
    /// </summary>
    [Serializable]
    public class GameFrameworkException : Exception
    {
        /// <summary>
        /// 初始化游戏框架异常的新实例。
        /// </summary>
        public GameFrameworkException()
            : base()
        {
        }

        /// <summary>
        /// 初始化游戏框架异常的新实例。
        /// </summary>
        /// <param name="message">异常信息。</param>
        public GameFrameworkException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// 初始化游戏框架异常的新实例。
        /// </summary>
        /// <param name="message">异常信息。</param>
        /// <param name="innerException">内部异常。</param>
        public GameFrameworkException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// 初始化游戏框架异常的新实例。
        /// </summary>
        /// <param name="info">序列化信息。</param>
        /// <param name="context">流上下文。</param>
        protected GameFrameworkException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
