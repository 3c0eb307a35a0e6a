/*
 * Each test builds a fresh database, shows FrmMain, and finds its FrmSiteTree child and that
 * form's private treeSite view. Private fields and handlers are reached by reflection through
 * Field and Call. Click selects a node by key and then invokes a tree handler with a null sender,
 * as a menu click would. Names flattens the tree's second level into a comma-separated list of
 * node keys, so the tree's contents can be compared as one string.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using com.dz.ct.business;
using com.dz.ct.ui;
using Xunit;
using static Tests.WebFixture;

namespace Tests
{
    // The program's windows as FrmMain joins them, driven through their own handlers.
    [Collection("web")]
    public class UiTests : IDisposable
    {
        /// <summary>
        /// Created per test, since xUnit makes a new instance for each test, and freed in Dispose.
        /// </summary>
        private FrmMain main = new FrmMain();
        private FrmSiteTree tree;
        private TreeView treeSite;

        public UiTests()
        {
            NewDatabase();
            main.Show();
            tree = (FrmSiteTree)Array.Find(main.MdiChildren, f => f is FrmSiteTree);
            treeSite = (TreeView)Field(tree, "treeSite");
        }

        public void Dispose()
        {
            // Queued window messages are pumped before the main form is disposed.
            Application.DoEvents();
            main.Dispose();
        }

        private static object Field(object o, string name)
        {
            // Searches only non-public instance fields.
            return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        private static void Call(object o, string name, params object[] args)
        {
            o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        }

        private void Click(string handler, string siteId)
        {
            // Nodes.Find searches every level by node key, and the first hit is taken. A null
            // siteId clears the selection for handlers that need no site.
            treeSite.SelectedNode = siteId == null ? null : treeSite.Nodes.Find(siteId, true)[0];
            Call(tree, handler, null, EventArgs.Empty);
        }

        private string Names()
        {
            List<string> names = new List<string>();
            // Nodes[0] is the root; its children are groups, and their children are the sites.
            foreach (TreeNode group in treeSite.Nodes[0].Nodes)
            {
                foreach (TreeNode node in group.Nodes) names.Add(node.Name);
            }
            return string.Join(",", names);
        }

        [Fact]
        public void TreeListsLicensedSitesDatabaseSitesAndBaidu()
        {
            // Sites 0 and 6 come before the database sites 1 to 3, and Baidu's 10 ends the list;
            // node 6 shows its domain as a tooltip.
            Assert.Equal("0,6,1,2,3,10", Names());
            Assert.Equal("www.jjwxc.net", treeSite.Nodes.Find("6", true)[0].ToolTipText);
        }

        [Fact]
        public void DeleteAndRefreshRebuildTheTree()
        {
            // Deleting site 2 removes both its node and its row. A site added directly to the
            // database appears only after a refresh, as key 4.
            Click("tlsm_site_delete_Click", "2");
            Assert.Equal("0,6,1,3,10", Names());
            Assert.Equal(2, Rows("SELECT * FROM smallsite").Count);
            new DBManager().AddSmallSite("New", "http://www.new.com/list_{0}.html");
            Click("tlsm_reflash_Click", null);
            Assert.Equal("0,6,1,3,4,10", Names());
        }

        [Fact]
        public void FrmSiteAddsAndEditsSites()
        {
            FrmSite add = new FrmSite();
            ((TextBox)Field(add, "txtSiteName")).Text = "New";
            ((TextBox)Field(add, "txtBookListUrl")).Text = "http://www.new.com/list_{0}.html";
            // With m_data_row unset, OK adds a new site, which takes id 4 after the three schema
            // sites.
            Call(add, "btnOK_Click", null, EventArgs.Empty);
            Assert.Equal(DialogResult.OK, add.DialogResult);
            DataRow row = new DBManager().GetSmallBookSiteList().Tables[0].Select("siteId=4")[0];
            Assert.Equal("http://www.new.com/list_{0}.html", row["bookListUrl"]);

            FrmSite edit = new FrmSite();
            // Setting the row before Load turns the form into an editor. Load is called directly
            // because the form is never shown.
            edit.m_data_row = row;
            Call(edit, "FrmSite_Load", null, EventArgs.Empty);
            TextBox name = (TextBox)Field(edit, "txtSiteName");
            Assert.Equal("New", name.Text);
            name.Text = "Renamed";
            Call(edit, "btnOK_Click", null, EventArgs.Empty);
            Assert.Equal("Renamed", Rows("SELECT siteName FROM smallsite WHERE siteId=4")[0][0]);
            // The count stays at 4, so the edit updated the row instead of inserting one.
            Assert.Equal(4, Rows("SELECT * FROM smallsite").Count);
        }

        [Fact]
        public void JobMessagesReachTheirPanesThroughFrmMain()
        {
            FrmOutPut output = (FrmOutPut)Array.Find(main.MdiChildren, f => f is FrmOutPut);
            TextBox total = (TextBox)Field(output, "txtTotalInfo");
            TextBox detail = (TextBox)Field(output, "txtDetailInfo");
            int writer = 0;
            detail.TextChanged += (s, a) => writer = Thread.CurrentThread.ManagedThreadId;
            // The first message is sent on the test thread and the second from a separate thread;
            // TextChanged records which thread wrote the detail box.
            Call(tree, "DisplayMsg", null, new SendMsgEventArgs(MsgType.TOTALINFO, "start"));
            Thread job = new Thread(() => Call(tree, "DisplayMsg", null, new SendMsgEventArgs(MsgType.DETAILINFO, "item")));
            job.Start();
            job.Join();
            // Lets the write passed to the UI thread run before the checks.
            Application.DoEvents();
            Assert.Equal("start\r\n\r\n", total.Text);
            Assert.Equal("item\r\n\r\n", detail.Text);
            // The detail box must have been written on the test's UI thread even though the
            // message came from another thread. Each message is followed by a blank line.
            Assert.Equal(Thread.CurrentThread.ManagedThreadId, writer);
        }

        [Fact]
        public void StopAbortsTheNewestJobOfTheSite()
        {
            // m_dic_thread maps a site id to that site's job thread. Each start of the icon
            // download for site 0 replaces the entry with a new thread, and after stop the test
            // waits on both threads.
            Dictionary<int, Thread> jobs = (Dictionary<int, Thread>)Field(tree, "m_dic_thread");
            Click("tlsm_icon_down_Click", "0");
            Thread first = jobs[0];
            Click("tlsm_icon_down_Click", "0");
            Thread second = jobs[0];
            Assert.NotSame(first, second);
            Click("tlsm_collect_stop_Click", "0");
            first.Join();
            second.Join();
        }
    }
}
