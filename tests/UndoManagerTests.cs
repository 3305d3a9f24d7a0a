/*
 * Checks UndoManager. Back stores a deep copy of an EditorItems list. Prior and Next move through
 * the stored snapshots and stop at each end. Resume copies a snapshot back into the live list.
 * Onundo reports which of undo and redo are available after each step.
 */
using System.Collections.Generic;
using System.Linq;
using DAL;
using VELLAVO.Class;
using Xunit;

namespace LabelEditor.Tests
{
    public class UndoManagerTests
    {
        [Fact]
        public void BackKeepsACopyAndResumePutsItBack()
        {
            EditorItems label = new EditorItems();
            label.AddItem(1003, 10, 20, 233, 50, "PCode").Option = SelectOption.soSelected;
            UndoManager undo = new UndoManager();
            undo.Back(label);

            // Edits made after Back must not reach the stored snapshot.
            label[0].X = 99;
            label.AddItem(7001, 0, 0, 50, 30, "Name(1)");
            EditorItems snapshot = undo[0];
            Assert.Single(snapshot);
            // The snapshot holds its own item objects, not references to the live ones.
            Assert.NotSame(label[0], snapshot[0]);
            Assert.Equal(10, snapshot[0].X);

            // Resume replaces the whole live list, so the item added after Back is dropped.
            undo.Resume(snapshot, label);
            Assert.Single(label);
            Assert.Equal(new System.Drawing.Rectangle(10, 20, 50, 50), label[0].Rect);
            Assert.Equal("PCode", label[0].Caption);
            // Selection state and barcode type come back along with geometry and caption.
            Assert.Equal(SelectOption.soSelected, label[0].Option);
            Assert.Equal(BarcodeTypeOption.QRCode, label[0].BarcodeType);
        }

        [Fact]
        public void PriorAndNextWalkTheHistoryAndClampAtItsEnds()
        {
            EditorItems label = new EditorItems();
            UndoManager undo = new UndoManager();
            List<UndoOption> reported = new List<UndoOption>();
            undo.Onundo += (sender, option) => reported.Add(option);
            for (int i = 1; i <= 3; i++)
            {
                label.AddItem(i, 0, 0, 10, 10, "");
                undo.Back(label);
            }
            // The first Back reports uoRedo and each later one uoUndo.
            Assert.Equal(new[] { UndoOption.uoRedo, UndoOption.uoUndo, UndoOption.uoUndo }, reported.ToArray());

            reported.Clear();
            // Prior walks from newest to oldest, giving 3, 2, 1, and then keeps returning the
            // oldest snapshot. The reported state moves from uoUndo to uoUndoRedo to uoRedo.
            Assert.Equal(new[] { 3, 2, 1, 1 }, Enumerable.Range(0, 4).Select(i => undo.Prior().Count));
            Assert.Equal(new[] { UndoOption.uoUndo, UndoOption.uoUndoRedo, UndoOption.uoRedo, UndoOption.uoRedo }, reported.ToArray());
            // Next then walks forward, giving 1, 2, 3, and stays on the newest snapshot.
            Assert.Equal(new[] { 1, 2, 3, 3 }, Enumerable.Range(0, 4).Select(i => undo.Next().Count));

            // Back records the state before a new edit made after two undos; undo then returns
            // to that state, and the undone snapshots are gone
            undo.Prior();
            undo.Resume(undo.Prior(), label);
            undo.Back(label);
            label.AddItem(4, 0, 0, 10, 10, "");
            Assert.Equal(new[] { 2, 1 }, Enumerable.Range(0, 2).Select(i => undo.Prior().Count));

            // With no history, both directions return null and raise no event.
            UndoManager empty = new UndoManager();
            empty.Onundo += (sender, option) => reported.Add(option);
            reported.Clear();
            Assert.Null(empty.Prior());
            Assert.Null(empty.Next());
            Assert.Empty(reported);
        }
    }
}
