using System.Collections.Generic;

namespace LanroRen
{
    /// <summary>
    /// The loaded data: behavior files, the current character and the selection.
    /// </summary>
    public static class hkDataStore
    {
        public static readonly hkRefFileCollection Behaviors = new hkRefFileCollection();

        public static readonly hkNodeRef<hkCharacter> CurrentCharacter = new hkNodeRef<hkCharacter>();

        public static hkBaseNode SelectedObject { get; private set; }

        /// <summary>
        /// The file itself and every behavior file reached from it through behavior file references.
        /// </summary>
        public static List<hkRefFile> GetBehaviorReferenceList(hkRefFile file)
        {
            List<hkRefFile> files = new List<hkRefFile>();
            files.Add(file);
            for (int i = 0; i < files.Count; i++)
            {
                foreach (hkBehaviorFileReference bfr in files[i].EnumItems(typeof(hkBehaviorFileReference), "", 1, -1))
                {
                    hkRefFile next = bfr.BehaviorFile.QuickDeref(0);
                    if (next != null && !files.Contains(next))
                    {
                        files.Add(next);
                    }
                }
            }
            return files;
        }

        /// <summary>
        /// The behavior file that the current character gives the reference's character property, or
        /// null.
        /// </summary>
        public static hkRefFile GetCurrentCharacterBFR(hkBehaviorFileReference bfr)
        {
            hkBaseNode prop = bfr == null ? null : bfr.BehaviorCharProp.QuickDeref(0);
            hkCharacter character = CurrentCharacter.QuickDeref(0);
            hkRefFile file = null;
            if (prop != null && character != null)
            {
                character.BehaviorFiles.TryGetValue(prop.Name, out file);
            }
            return file;
        }

        /// <summary>
        /// Makes the node the one selected object and tells the program.
        /// </summary>
        public static void SelectSingleObject(object sender, hkBaseNode node)
        {
            SelectedObject = node;
            hkMessagePump.Send(sender, "SelectionChange", node, null, -1);
        }
    }
}
