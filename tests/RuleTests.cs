/*
 * Checks the data rules directly, without any window. Reachability through behavior file
 * references stops at files already found. The character lookup yields null for each missing link.
 * One undo step reverts a whole group.
 */
using System.Collections.Generic;
using LanroRen;
using Xunit;

namespace LanroRen.Tests
{
    /// <summary>
    /// The rules that the editor's jobs rest on.
    /// </summary>
    public class RuleTests
    {
        private static hkBehaviorFileReference Reference(hkRefFile from, hkRefFile to)
        {
            hkBehaviorFileReference bfr = new hkBehaviorFileReference("To " + to.Name);
            bfr.BehaviorFile.AddRef(to);
            // Adds the reference with no undo group open, so the change is not recorded.
            from.Add(bfr);
            return bfr;
        }

        [Fact]
        public void BehaviorReferenceListHoldsFileAndFilesReachedThroughOthers()
        {
            hkRefFile a = new hkRefFile("A"), b = new hkRefFile("B"), c = new hkRefFile("C");
            Reference(a, b);
            Reference(b, c);
            Reference(c, a);
            Assert.Equal(new List<hkRefFile> { a, b, c }, hkDataStore.GetBehaviorReferenceList(a));
            // From c: c first, then a through c's reference, then b through a's; b's reference
            // back to c adds nothing, which ends the loop.
            Assert.Equal(new List<hkRefFile> { c, a, b }, hkDataStore.GetBehaviorReferenceList(c));
        }

        [Fact]
        public void CurrentCharacterBehaviorIsNullForEachMissingLink()
        {
            hkRefFile file = new hkRefFile("F");
            hkBehaviorFileReference bfr = Reference(file, file);
            hkCharacterProperty prop = new hkCharacterProperty("P", hkCharacterPropertyTypeEnum.REF_BEHAVIOR_FILE);
            hkCharacter character = new hkCharacter("C");
            hkDataStore.CurrentCharacter.ClearRefs();
            Assert.Null(hkDataStore.GetCurrentCharacterBFR(null));
            // Null for each missing link in turn: no reference, no property, no current character,
            // then no map entry for "P".
            Assert.Null(hkDataStore.GetCurrentCharacterBFR(bfr));
            bfr.BehaviorCharProp.AddRef(prop.ParentNodes);
            Assert.Null(hkDataStore.GetCurrentCharacterBFR(bfr));
            hkDataStore.CurrentCharacter.AddRef(character);
            Assert.Null(hkDataStore.GetCurrentCharacterBFR(bfr));
            character.BehaviorFiles["P"] = file;
            Assert.Same(file, hkDataStore.GetCurrentCharacterBFR(bfr));
            // Leaves the shared static empty for the other tests.
            hkDataStore.CurrentCharacter.ClearRefs();
        }

        [Fact]
        public void UndoRevertsLastGroupAsOneStep()
        {
            hkRefFile a = new hkRefFile("A"), b = new hkRefFile("B");
            hkNodeRef<hkRefFile> first = new hkNodeRef<hkRefFile>(), second = new hkNodeRef<hkRefFile>();
            hkUndoSystem.BeginGroup("one");
            first.AddRef(a);
            hkUndoSystem.EndGroup("one");
            hkUndoSystem.BeginGroup("two");
            first.ClearRefs();
            first.AddRef(b);
            second.AddRef(b);
            hkUndoSystem.EndGroup("two");
            // Group two's reverts run last first: second goes back to empty, first goes to empty
            // by the AddRef snapshot, then to [a] by the ClearRefs snapshot.
            hkUndoSystem.Undo();
            Assert.Same(a, first.QuickDeref(0));
            Assert.Null(first.QuickDeref(1));
            Assert.Null(second.QuickDeref(0));
            hkUndoSystem.Undo();
            Assert.Null(first.QuickDeref(0));
        }
    }
}
