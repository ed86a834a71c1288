/*
 * Checks that the files chosen in the picker, which Ui answers with the names given to Run, are
 * listed checked under the tree's first node, with the file name as text and the full path as
 * Name. Choosing again through Add replaces the list.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PST_Office365_Convertor.Tests
{
    public class BrowseTests
    {
        [Fact]
        public void ChosenFiles_AreListedCheckedAndAddReplacesThem()
        {
            Ui.Run(ui =>
            {
                TreeView tree = ui.Find<TreeView>("treeView");
                Assert.Equal("11", tree.Nodes[0].Name);
                Assert.Equal(new[] { "sample.pst", "second.pst" }, tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal(ui.Files, tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Name));
                Assert.True(tree.Nodes[0].Nodes.Cast<TreeNode>().All(n => n.Checked));

                // Ui reads Files only when it answers the next picker, so Files must be set before
                // the click.
                ui.Files = new[] { Path.Combine(Ui.TestData, "second.pst") };
                ui.Item("btnAddFile").PerformClick();
                // The tree changes only after the timer answers the picker.
                ui.Until(() => tree.Nodes[0].Nodes.Count == 1);
                Assert.Equal(ui.Files[0], tree.Nodes[0].Nodes[0].Name);
            }, "sample.pst", "second.pst");
        }
    }
}
