namespace LanroRen
{
    /// <summary>
    /// The behavior graph that a behavior file holds.
    /// </summary>
    public class hkBehaviorGraph : hkBaseNode
    {
        public hkBehaviorGraph(string name) : base(name)
        {
        }
    }
}
