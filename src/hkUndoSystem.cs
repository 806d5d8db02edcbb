using System;
using System.Collections.Generic;

namespace LanroRen
{
    /// <summary>
    /// The changes recorded between BeginGroup and EndGroup are one undo step.
    /// </summary>
    public static class hkUndoSystem
    {
        private static List<Action> m_openGroup;
        private static readonly Stack<List<Action>> m_steps = new Stack<List<Action>>();

        public static void BeginGroup(string name)
        {
            m_openGroup = new List<Action>();
        }

        public static void EndGroup(string name)
        {
            m_steps.Push(m_openGroup);
            m_openGroup = null;
        }

        /// <summary>
        /// Keeps what reverts a change, where a group is open.
        /// </summary>
        public static void Record(Action revert)
        {
            if (m_openGroup != null)
            {
                m_openGroup.Add(revert);
            }
        }

        /// <summary>
        /// Reverts the last whole step, and tells the program that all data changed.
        /// </summary>
        public static void Undo()
        {
            if (m_steps.Count == 0)
            {
                return;
            }
            List<Action> step = m_steps.Pop();
            for (int i = step.Count - 1; i >= 0; i--)
            {
                step[i]();
            }
            hkMessagePump.Send(null, "DataChange", null, null, -1);
        }
    }
}
