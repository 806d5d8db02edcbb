using System;
using System.Windows.Forms;

namespace LanroRen
{
    /// <summary>
    /// The base of an editor panel: it holds the node being edited, and refreshes the panel when
    /// another sender changes that node or all data.
    /// </summary>
    public class hkScratchPadBase : UserControl
    {
        protected readonly hkNodeRef<hkBaseNode> m_nodeRef = new hkNodeRef<hkBaseNode>();
        protected bool m_initializing;
        private Type m_nodeType;
        private CommonDialogs.hkScratchPadBar m_bar;
        private MethodInvoker m_populate;
        private MethodInvoker m_refresh;

        protected void Init(Type nodeType, CommonDialogs.hkScratchPadBar bar, MethodInvoker populate, MethodInvoker refresh)
        {
            m_nodeType = nodeType;
            m_bar = bar;
            m_populate = populate;
            m_refresh = refresh;
            hkMessagePump.MessageSent += OnMessage;
        }

        /// <summary>
        /// Hands the panel the node to edit, which must be of the panel's node type.
        /// </summary>
        public void SetNode(hkBaseNode node)
        {
            if (!m_nodeType.IsInstanceOfType(node))
            {
                throw new ArgumentException("The node is not a " + m_nodeType.Name);
            }
            m_nodeRef.ClearRefs();
            m_nodeRef.AddRef(node);
            m_bar.NodeName = node.Name;
            m_populate();
        }

        private void OnMessage(object sender, string message, object data, string member, int index)
        {
            hkBaseNode node = m_nodeRef.QuickDeref(0);
            if (message == "DataChange" && sender != this && node != null && (data == null || data == node))
            {
                m_refresh();
            }
        }

        protected override void Dispose(bool disposing)
        {
            hkMessagePump.MessageSent -= OnMessage;
            base.Dispose(disposing);
        }
    }
}
