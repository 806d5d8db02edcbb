using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

namespace LanroRen
{
    /// <summary>
    /// This file contains the code for the main Behavior File Reference Editor control.  
    /// 
    /// This editor inherits from hkScratchPadBase.
    /// 
    /// * In the constructor, provide the class type of the data objects and two callbacks.
    /// * Call base.Init in the constructor but AFTER InitializeComponent().
    /// * Use GetBFR() to get the data obj so you don't get that ugly Quickderef syntax everywhere.
    /// </summary>

    public partial class hkBehaviorFileReferenceEditor : hkScratchPadBase
    {
        /// <summary>
        /// ACCESSOR for getting the node.  You must call this in all of your functions since nodes can
        /// be deleted and recreated between function calls.
        /// </summary>
        /// <returns></returns>
        protected hkBehaviorFileReference GetBFR()
        {
            return m_nodeRef.QuickDeref(0) as hkBehaviorFileReference;
        }

        /// <summary>
        /// Default constructor - assign the callbacks and do NOT reference any node references.
        /// </summary>
        public hkBehaviorFileReferenceEditor()
        {
            InitializeComponent();
            // Populate serves as both callbacks, so either one fully refreshes the panel from the
            // current node.
            Init(typeof(hkBehaviorFileReference), scratchPadBar,
                 Populate,  // <-- IMPORTANT!
                 Populate);
        }

        /// <summary>
        /// Populate the UI controls 
        /// </summary>
        protected void Populate()
        {
            //
            // NOTE: Set up initializing flag so events are disabled while updating widgets.

            m_initializing = true;

            hkBehaviorFileReference theBFR = GetBFR();

            //
            // populate cb
            //
            hkBuildComboBox.BuildComboBox(theComboBox, hkDataStore.Behaviors, null,
                                          typeof(hkRefFile), theBFR.BehaviorFile, false);

            //
            // Populate CharacterProperty panel
            //
            hkNameEditHelper.ShowTargetNameInTextBox(charPropTextBox, theBFR.BehaviorCharProp, 
                0, "Behavior File Reference Character Property");
                
            // Picking a property is always allowed, but editing needs an assigned one.
            bool bCharPropSet = (theBFR.BehaviorCharProp.QuickDeref(0) != null);            
            pickCharPropButton.Enabled = true;
            editCharPropButton.Enabled = bCharPropSet;
                
            m_initializing = false;

            // This is called after m_initializing is cleared, so it runs the same way as after a
            // user edit.
            checkButtonEnabledStates();
        }

        /// <summary>
        /// Determines if droping this behavior into the BFR would create a circular reference to the current BFR behavior.
        /// </summary>
        /// <param name="currBehaviorFile">Is the file where this BFR lives.</param>
        /// <returns>False in not a circular reference, true if it is.</returns>
        private bool ContainsCircularReference(hkRefFile currBehaviorFile)
        {
            //Gets the new references behavior file.
            List<hkIRefFileItem> bfrItemList = hkDataStore.Behaviors.EnumItems(-1, typeof(hkRefFile), theComboBox.Text, 1, -1);

            // Only an exact single match is checked. With zero or several matches for the combo
            // text, the pick is treated as not circular.
            if (bfrItemList.Count == 1)
            {
                hkRefFile bfr = bfrItemList[0] as hkRefFile;
                List<hkRefFile> behaviorReferences = hkDataStore.GetBehaviorReferenceList(bfr);

                //If the references list contains the current cell this will be a circular BFR so return true.
                if (behaviorReferences.Contains(currBehaviorFile))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Handles a user pick in the combo box. It either rejects a circular reference and
        /// restores the UI, or assigns the behavior file through SelectionChange.
        /// </summary>
        private void theComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // SelectionChangeCommitted is ignored while Populate is rebuilding the widgets, so a
            // rebuild is never treated as a user's pick.
            if (m_initializing)
                return;

            //IMPORTANT!  call GetBFR() to get the node at the beginning of the callback!
            
            hkBehaviorFileReference theBFR = GetBFR();
            hkRefFile ownerFile = theBFR.ParentFile.Deref(0);

            // Check that the current selection is not going to create a circular reference
            if (ContainsCircularReference(ownerFile))
            {
                MessageBox.Show("The behavior you are attempting to reference contains a reference to this behavior. " +
                                "Please choose a different behavior.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // The combo box already shows the rejected behavior, so Populate rebuilds it from
                // BehaviorFile and puts the stored pick back.
                Populate();
            }
            else
            {
                //Pass the necessary data to the function that would do the actual behavior name change.
                bool ret = hkBuildComboBox.SelectionChange(theComboBox, hkDataStore.Behaviors, null,
                                           typeof(hkRefFile), theBFR.BehaviorFile, ownerFile, "Assign Behavior to Behavior File Reference Node");

                // When SelectionChange reports no change, no messages are sent.
                if (ret)
                {
                    // If the targeted BFROutput has a hkbGenerator and it's not set, then we need to send out
                    // messages telling the framework to update it's FrameOutput array.
                    if (theBFR.HasGenerator == false)
                    {
                        // FrameworkDataChange goes out with a null sender and before DataChange,
                        // and only when the reference has no generator.
                        hkMessagePump.Send(null, "FrameworkDataChange", theBFR, "Behavior", -1);
                    }

                    // Behavior File Reference has been changed, so send off a message indicating so.
                    hkMessagePump.Send(this, "DataChange", theBFR, "BehaviorFile", 0);
                }
            }

            checkButtonEnabledStates();
            Parent.Focus();
        }

        /// <summary>
        /// Button states are recomputed from the node rather than the widgets, and a missing node
        /// leaves both buttons disabled.
        /// </summary>
        private void checkButtonEnabledStates()
        {
            hkBehaviorFileReference theBFR = GetBFR();

            hkBaseNode targetNode;
            
            // GetBFR returns null when the node is gone or is not a hkBehaviorFileReference.
            if (theBFR != null)
            {
                targetNode = theBFR.GetTargetNode();
                editButton.Enabled = ( targetNode != null );
            }
            else
            {
                editButton.Enabled = false;
            }

            hkRefFile currBehavior = hkDataStore.GetCurrentCharacterBFR( theBFR );

            if( currBehavior != null && theBFR != null )
            {
                editCharPropReferencedBehaviorButton.Enabled = true;
            }
            else
            {
                editCharPropReferencedBehaviorButton.Enabled = false;
            }
        }

        private void editButton_Click(object sender, EventArgs e)
        {
            hkBehaviorFileReference theBFR = GetBFR();

            hkBaseNode targetNode = theBFR.GetTargetNode();

            if (targetNode != null)
            {
                hkDataStore.SelectSingleObject(this, targetNode);
            }
        }

        #region CharProp Methods

        private void charPropTextBox_DoubleClick(object sender, EventArgs e)
        {
            // This reuses the edit handler, which ignores its sender and event arguments.
            editCharPropButton_Click(null, null);
        }

        private void editCharPropButton_Click(object sender, EventArgs e)
        {
            hkBehaviorFileReference theBFR = GetBFR();
            hkDataStore.SelectSingleObject(this, theBFR.BehaviorCharProp.QuickDeref(0));
        }

        /// <summary>
        /// Offers only character properties of type REF_BEHAVIOR_FILE from the file that owns this
        /// node, sorted with hkIRefFileItemComparer.
        /// </summary>
        private void pickCharPropButton_Click(object sender, EventArgs e)
        {
            hkBehaviorFileReference theBFR = GetBFR();
            hkRefFile bfrFile = theBFR.ParentFile.QuickDeref(0);

            hkSelectObjectsForm f = new hkSelectObjectsForm("Select Character Property", true, false, true, hkClassEnum.CharacterPropertyValue, bfrFile);

            f.NewCharPropSubType = hkCharacterPropertyTypeEnum.REF_BEHAVIOR_FILE;

            List<hkIRefFileItem> refBehaviorFileCharPropValues = bfrFile.EnumItems(typeof(hkCharacterProperty), "", 1, -1);

            // The loop walks backwards so RemoveAt does not shift items that have not been checked
            // yet.
            for (int i = refBehaviorFileCharPropValues.Count - 1; i >= 0; i--)
            {
                if ((refBehaviorFileCharPropValues[i] as hkCharacterProperty).TheProp.PropType != hkCharacterPropertyTypeEnum.REF_BEHAVIOR_FILE)
                {
                    refBehaviorFileCharPropValues.RemoveAt(i);
                }
            }

            refBehaviorFileCharPropValues.Sort(new hkIRefFileItemComparer());

            hkSelectObjectsForm.AppendList(f.TargetList, refBehaviorFileCharPropValues);

            if (f.ShowDialog() == DialogResult.OK)
            {
                // Check to see if the values has been updated.
                if (f.NewSelectionTargets.Count > 0 && f.NewSelectionTargets[0] != null)
                {
                    hkCharacterProperty charPropFromCharacterPropSheet = f.NewSelectionTargets[0].OwnerObj as hkCharacterProperty;
                    // Clearing and re-adding the reference sit in one undo group, so a single undo
                    // restores the previous property.
                    hkUndoSystem.BeginGroup("Assign Behavior File Reference Character Property");
                    theBFR.BehaviorCharProp.ClearRefs();
                    theBFR.BehaviorCharProp.AddRef(charPropFromCharacterPropSheet.ParentNodes);
                    hkUndoSystem.EndGroup("Assign Behavior File Reference Character Property");
                    Populate();
                }
                else
                {
                    // OK with no selected target clears the property, also as one undoable step.
                    hkUndoSystem.BeginGroup("Clear Behavior File Reference Character Property");
                    theBFR.BehaviorCharProp.ClearRefs();
                    hkUndoSystem.EndGroup("Clear Behavior File Reference Character Property");
                    Populate();
                }
            }
        }

        #endregion

        /// <summary>
        /// Selects the behavior the currently editing behavior file reference references
        /// </summary>
        private void editCharPropReferencedBehaviorButton_Click(object sender, EventArgs e)
        {
            hkBehaviorFileReference theBFR = GetBFR();

            hkRefFile referencedBehaviorFile = hkDataStore.GetCurrentCharacterBFR(theBFR);

            if (referencedBehaviorFile != null)
            {
                // Only the first hkBehaviorGraph found is selected. Nothing happens if the file
                // has none.
                List<hkIRefFileItem> behaviorObjects = referencedBehaviorFile.EnumItems(typeof(hkBehaviorGraph), "", 1, 1);

                if( behaviorObjects.Count > 0 )
                {
                    hkDataStore.SelectSingleObject(null, behaviorObjects[0] as hkBaseNode );
                }
            }

        }

    }
}
