/*
 * Defines an application exception that keeps two messages: the caller's raw text, which Message
 * returns, and the base exception message, which InnerMessage exposes. The type-and-method
 * constructors build that base message from a resource format string filled with the type name,
 * the method name and the text. One constructor also records an extra string, read through
 * DBMediatorEntityProperty.
 */
using System;
using System.Reflection;

namespace NorriRix
{
    #region Exceptions classes

    /// <summary>
    /// Application exception class
    /// </summary>
    public class RvException : Exception
    {

        /// <summary>
        /// Stays empty with the parameterless constructor, so Message then returns an empty string.
        /// </summary>
        protected string m_Message = String.Empty;
        protected string m_DBMediatorEntityProperty = String.Empty;

        #region Constructors
        public RvException() { }

        public RvException(string msg)
            : base(msg)
        {
            m_Message = msg;
        }
        public RvException(string msg, Exception inner)
            : base(msg, inner)
        {
            m_Message = msg;
        }

        /// <summary>
        /// cls and method are dereferenced while the base message is built, so passing null for
        /// either throws before this exception exists.
        /// </summary>
        public RvException(Type cls, MethodBase method, string msg)
            : base(String.Format(NorriRix.Properties.Resources.IDS_ErrMsg_ErrorExceptionFmt, cls.ToString(), method.Name, msg))
        {
            m_Message = msg;
        }

        public RvException(Type cls, MethodBase method, string msg, string dbmedprop)
            : base(String.Format(NorriRix.Properties.Resources.IDS_ErrMsg_ErrorExceptionFmt, cls.ToString(), method.Name, msg))
        {
            m_Message = msg;
            m_DBMediatorEntityProperty = dbmedprop;
        }
        #endregion

        /// <summary>
        /// Returns only the raw text, never the formatted base message.
        /// </summary>
        public override string Message
        {
            get
            {
                return m_Message;
            }
        }

        /// <summary>
        /// For the type-and-method constructors this is the formatted text; for the other
        /// constructors that take a message it equals msg.
        /// </summary>
        public string InnerMessage
        {
            get
            {
                return base.Message;
            }
        }

        public string DBMediatorEntityProperty
        {
            get
            {
                return this.m_DBMediatorEntityProperty;
            }
        }
    }
    #endregion
}
