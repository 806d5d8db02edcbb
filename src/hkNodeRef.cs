using System.Collections.Generic;

namespace LanroRen
{
    /// <summary>
    /// A reference to objects of a behavior file. A change made while an undo group is open is
    /// recorded, so that hkUndoSystem can revert it.
    /// </summary>
    public class hkNodeRef<T> where T : class
    {
        private readonly List<T> m_targets = new List<T>();

        /// <summary>
        /// The i-th referenced object, or null.
        /// </summary>
        public T QuickDeref(int index)
        {
            return index < m_targets.Count ? m_targets[index] : null;
        }

        public T Deref(int index)
        {
            return QuickDeref(index);
        }

        public void ClearRefs()
        {
            RecordUndo();
            m_targets.Clear();
        }

        public void AddRef(T target)
        {
            RecordUndo();
            m_targets.Add(target);
        }

        /// <summary>
        /// Adds every object that the other reference holds.
        /// </summary>
        public void AddRef(hkNodeRef<T> other)
        {
            RecordUndo();
            m_targets.AddRange(other.m_targets);
        }

        private void RecordUndo()
        {
            List<T> old = new List<T>(m_targets);
            hkUndoSystem.Record(delegate
            {
                m_targets.Clear();
                m_targets.AddRange(old);
            });
        }
    }
}
