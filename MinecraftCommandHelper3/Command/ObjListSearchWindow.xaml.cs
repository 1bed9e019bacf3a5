/*
 * A modal prompt that filters a list of ObjList entries by the text typed into it. The text box
 * takes focus on load. Escape, Enter or FakeSearch stores the text and closes the window. After
 * closing, the caller reads SearchResult for the list to show, then IsSearchMode and SearchText.
 * SearchResult must run first, because it is the only method that sets the mode flag.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using MinecraftCommandHelper3Core;
using MinecraftCommandHelper3Core.Util;
using Key = System.Windows.Input.Key;

namespace MinecraftCommandHelper3.Command
{
    /// <summary>
    /// ObjListSearchWindow.xaml 的交互逻辑
    /// </summary>
    public partial class ObjListSearchWindow
    {
        private readonly List<ObjList> lists;
        private string searchText;
        private bool searchMode;

        public ObjListSearchWindow(List<ObjList> lists)
        {
            InitializeComponent();
            this.lists = lists;
        }

        public void FakeSearch(string text)
        {
            SearchName.Text = text;
            // Whitespace-only input is stored as null, so SearchResult treats it as no search and
            // returns the whole list.
            searchText = string.IsNullOrWhiteSpace(SearchName.Text) ? null : SearchName.Text;
            Close();
        }

        private void MetroWindow_Loaded(object sender, RoutedEventArgs e)
        {
            SearchName.Focus();
        }

        private void MetroWindow_PreviewKeyUp(object sender, KeyEventArgs e)
        {
            // Escape applies the typed text just like Enter; neither key discards it.
            if (e.Key == Key.Escape || e.Key == Key.Enter)
            {
                searchText = string.IsNullOrWhiteSpace(SearchName.Text) ? null : SearchName.Text;
                Close();
            }
        }

        /// <summary>
        /// 搜索结果
        /// </summary>
        public List<ObjList> SearchResult()
        {
            // For a blank account name or one fixed name, filtering is skipped and the caller gets
            // the original list unfiltered.
            if (string.IsNullOrWhiteSpace(Config.AccountName) || Config.AccountName == "PelreNix")
            {
                // 未捐助账户则重置搜素模式
                searchMode = false;
                return lists;
            }

            if (string.IsNullOrWhiteSpace(searchText))
            {
                searchMode = false;
                return lists;
            }

            // Matching is left to ObjList.Search. Matches keep their original order in a new list,
            // so the list passed to the constructor is not modified.
            List<ObjList> newList = new List<ObjList>();
            foreach (ObjList list in lists)
            {
                if (list.Search(searchText))
                {
                    newList.Add(list);
                }
            }

            searchMode = true;
            return newList;
        }

        public bool IsSearchMode()
        {
            return searchMode;
        }

        public string SearchText()
        {
            return searchText;
        }
    }
}
