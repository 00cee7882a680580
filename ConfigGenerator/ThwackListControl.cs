/*
 * Shows a sortable list of templates taken from the thwack feed, with a browser pane that shows
 * details of the selected template. InitializeList starts a BackgroundWorker that runs
 * LoadListFromThwack while a modal progress form blocks the caller. LoadListFromThwack downloads
 * the feed XML and appends parsed entries to the static thwackList. When the worker completes, the
 * form closes and LoadTheList rebuilds the rows through CurrentFilter. LoadTemplateFromThwack
 * posts the stored credentials and the selected file id to download a script, then copies it into
 * a ConfigTemplate. The cached list and its timestamp are static, so every instance shares them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Net;
using System.Web;
using System.IO;
using System.Xml;


namespace ConfigGenerator
{
    public class ThwackListControl : UserControl
    {

        /// <summary>
        /// Blank page written into the browser at construction, so the pane has a document before
        /// any item is selected.
        /// </summary>
        private const string HTML_EMPTY = "<html><head><title></title></head><body></body>";
        /// <summary>
        /// HTML_HEAD and HTML_TAIL wrap the selected item's details; the style rule gives 8pt text
        /// inside font elements.
        /// </summary>
        private const string HTML_HEAD = "<html><head><title></title><style type=\"text/css\">font {font-size:8pt}</style></head><body><font face=\"Arial\">";
        private const string HTML_TAIL = "</font></body>";
        /// <summary>
        /// MinValue ensures that the first InitializeList call in the process always fetches, since
        /// the elapsed time far exceeds CACHE_AGEOUT.
        /// </summary>
        private static DateTime _lastCacheUpdate = DateTime.MinValue;
        /// <summary>
        /// Age after which InitializeList fetches the feed again without being forced.
        /// </summary>
        private static TimeSpan CACHE_AGEOUT = TimeSpan.FromMinutes(1);
        /// <summary>
        /// Appended to by LoadListFromThwack on the worker thread and read by LoadTheList;
        /// InitializeList clears it before each fetch.
        /// </summary>
        public static List<ThwackItem> thwackList = new List<ThwackItem>();
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.SplitContainer splitContainer1;
        public System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.WebBrowser webBrowser1;
        private System.Windows.Forms.Button btnCredential;
        /// <summary>
        /// Starts at 0, so a first click on column 0 flips the designer's Ascending order to
        /// Descending rather than resetting it.
        /// </summary>
        private int _sortColumn;
        /// <summary>
        /// Replaced by a new worker on each fetch in InitializeList.
        /// </summary>
        private BackgroundWorker thwackThread;
        /// <summary>
        /// Shown modally while the worker runs and closed by the completion handler.
        /// </summary>
        private frmThwackProgess thwackProgess;

        /// <summary>
        /// Besides disposing the designer components, requests cancellation of a fetch that is
        /// still running before the base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            if (thwackThread != null && thwackThread.IsBusy)
            {
                thwackThread.CancelAsync();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code
        /// <summary>
        /// Builds the layout: list on the left, browser on the right, credentials button below; the
        /// constructor replaces the column headers set here.
        /// </summary>
        private void InitializeComponent()
        {
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();

            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.btnCredential = new System.Windows.Forms.Button();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer1.Location = new System.Drawing.Point(5, 3);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.listView1);
            this.splitContainer1.Panel1MinSize = 100;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.webBrowser1);
            this.splitContainer1.Panel2MinSize = 100;
            this.splitContainer1.Size = new System.Drawing.Size(605, 377);
            this.splitContainer1.SplitterDistance = 390;
            this.splitContainer1.SplitterWidth = 2;
            this.splitContainer1.TabIndex = 1;
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.ForeColor = System.Drawing.Color.Black;
            this.listView1.FullRowSelect = true;            
            this.listView1.HideSelection = false;
            this.listView1.Location = new System.Drawing.Point(0, 0);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(388, 375);
            this.listView1.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.listView1.TabIndex = 0;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseClick);
            this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            this.listView1.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listView1_ColumnClick);
        
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Template"; 
            this.columnHeader1.Width = 138;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Author";
            this.columnHeader2.Width = 108;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Publication";
            this.columnHeader3.Width = 107;
            // 
            // webBrowser1
            // 
            this.webBrowser1.AllowNavigation = false;
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.IsWebBrowserContextMenuEnabled = false;
            this.webBrowser1.Location = new System.Drawing.Point(0, 0);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.ScriptErrorsSuppressed = true;
            this.webBrowser1.Size = new System.Drawing.Size(211, 375);
            this.webBrowser1.TabIndex = 0;
            // 
            // btnCredential
            // 
            this.btnCredential.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCredential.BackColor = System.Drawing.SystemColors.Control;
            this.btnCredential.Location = new System.Drawing.Point(6, 384);
            this.btnCredential.Name = "btnCredential";
            this.btnCredential.Size = new System.Drawing.Size(130, 23);
            this.btnCredential.TabIndex = 1;
            this.btnCredential.Text = "Change &Credentials...";
            this.btnCredential.UseVisualStyleBackColor = false;
            this.btnCredential.Click += new System.EventHandler(this.btnCredential_Click);
            //
            // ThwackListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SteelBlue;            
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.btnCredential);
            this.DoubleBuffered = true;
            this.Name = "ThwackListControl";
            this.Size = new System.Drawing.Size(615, 410);
            this.Load += new System.EventHandler(this.ThwackListControl_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Set to false at the end of every InitializeList call, whether or not a fetch happened or
        /// failed.
        /// </summary>
        bool _loading = true;
        /// <summary>
        /// Keyword that LoadTheList matches against each item's tag markup; an empty value shows
        /// every item.
        /// </summary>
        string _currentFilter = "";
        public ThwackListControl()
        {
            InitializeComponent();

            webBrowser1.DocumentText = HTML_EMPTY;
            
            // Replaces the designer's three columns with new widths; a width of -2 sizes the last
            // column to fill the remaining space.
            listView1.Columns.Clear();
            listView1.Columns.Add("Template", 200, HorizontalAlignment.Left);
            listView1.Columns.Add("Author", 85, HorizontalAlignment.Left);
            listView1.Columns.Add("Publication Date", -2, HorizontalAlignment.Left);
            
            listView1.View = View.Details;
            listView1.ShowItemToolTips = true;
            listView1.CheckBoxes = false;
            listView1.MultiSelect = false;
        }

        /// <summary>
        /// Setting the filter only stores it; call LoadTheList afterwards to apply it to the rows.
        /// </summary>
        public string CurrentFilter
        {
            get { return this._currentFilter; }
            set { this._currentFilter = value; }
        }

        private void ThwackListControl_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Fetches only when the cache is older than CACHE_AGEOUT or forceRefresh is set; otherwise
        /// the current rows remain. For example, a call 30 seconds after the last fetch with
        /// forceRefresh false does nothing but clear _loading.
        /// </summary>
        public void InitializeList(bool forceRefresh)
        {
            try
            {
                if ((DateTime.Now - _lastCacheUpdate).TotalMilliseconds > CACHE_AGEOUT.TotalMilliseconds || forceRefresh)
                {
                    // A new worker per fetch, with both handlers attached before RunWorkerAsync.
                    thwackThread = new BackgroundWorker();
                    thwackThread.DoWork += new DoWorkEventHandler(thwackThread_DoWork);
                    thwackThread.RunWorkerCompleted += 
                        new RunWorkerCompletedEventHandler(thwackThread_RunWorkerCompleted);
                    thwackThread.WorkerSupportsCancellation = true;
                    // Cleared before the worker starts because LoadListFromThwack only appends.
                    thwackList.Clear();
                    thwackThread.RunWorkerAsync();
                    // ShowDialog blocks this thread until the completion handler closes the form.
                    // The timestamp below is then set even when the download failed, so the next
                    // automatic refresh waits another CACHE_AGEOUT.
                    thwackProgess = new frmThwackProgess("Fetching template list from thwack.");
                    thwackProgess.ShowDialog();
                    _lastCacheUpdate = DateTime.Now;
                }
            }
            catch (Exception ex)
            {
                // Catches only errors raised on this thread while the fetch starts or the dialog
                // is shown; an exception inside DoWork goes to the completion handler's e.Error
                // instead.
                MessageBox.Show("Failed to load the templates.\r\n" + ex.Message);
            }
            _loading = false;
        }

        /// <summary>
        /// Runs on the worker thread; rows are built only later, in the completion handler on the
        /// UI thread.
        /// </summary>
        private void thwackThread_DoWork(object sender, DoWorkEventArgs e)
        {
            LoadListFromThwack();
        }

        /// <summary>
        /// Rebuilds the rows from whatever thwackList holds, including a partial list when parsing
        /// stopped early.
        /// </summary>
        private void thwackThread_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            thwackProgess.Close();
            LoadTheList();
            listView1.Visible = true;
        }

        /// <summary>
        /// Clears the rows and the detail pane, adds a row for each cached item that passes the
        /// filter, then restores the earlier selection by matching row Name, which holds the
        /// FileID.
        /// </summary>
        public void LoadTheList()
        {
            // The form's cursor goes back to Default when the using block ends, even if an
            // exception is thrown.
            using (new WaitCursor(this.FindForm()))
            {
                // A blank item fills in when nothing is selected; its empty Name matches no row,
                // because every row's Name is a FileID number.
                ListViewItem selected = new ListViewItem();
                if (listView1.SelectedItems.Count > 0)
                {
                    selected = listView1.SelectedItems[0];
                }

                listView1.Items.Clear();
                webBrowser1.Document?.OpenNew(false);
                webBrowser1.Document?.Write("");
                webBrowser1.Refresh();

                // Matches the tag markup literally and case-sensitively. With the filter "vlan",
                // the tags must contain "<keyword>vlan<", so an item tagged only "vlans" fails,
                // because "s" follows "vlan" instead of "<".
                string keyword = "<keyword>" + _currentFilter + "<";
                foreach (ThwackItem i in thwackList)
                {
                    if ((i.tags.Contains(keyword)) || (_currentFilter == ""))
                    {
                        ListViewItem item = new ListViewItem();
                        item.Text = i.Title;
                        item.SubItems.Add(i.Author);
                        // Shown converted to UTC and formatted with the current culture.
                        item.SubItems.Add(i.PubDate.ToUniversalTime().ToString());
                        item.ToolTipText = i.Tooltip;
                        item.Tag = i;
                        // Name is the key that the selection restore below looks up through
                        // Items[name].
                        item.Name = i.FileID.ToString();
                        listView1.Items.Add(item);
                    }
                }

                // Items[key] returns the first row with that name, so duplicate FileIDs select
                // only the first match.
                foreach (ListViewItem item in listView1.Items)
                {
                    if (item.Name == selected.Name)
                    {
                        listView1.Items[item.Name].Selected = true;
                        listView1.Select();
                    }
                }
                
            }
        }

        /// <summary>
        /// Runs in two stages: read the whole feed into a string, then parse it. A failed download
        /// shows a message and returns before parsing, and a parse error keeps any items already
        /// appended.
        /// </summary>
        private void LoadListFromThwack()
        {
            XmlDocument thwackXml = null;
            XmlNodeList items = null;
            Stream responseStream = null;
            StreamReader srStreamReader = null;
            string result = string.Empty;

            //Download the template list from thwack using the default proxy
            try
            {
                // Fixed feed address, requested through the system default proxy.
                string urlpath = "http://thwack.com/productfeeds/contentlibrary.aspx?showfolder=configchangetemplates";
                urlpath = HttpUtility.UrlPathEncode(urlpath);
                WebRequest request = WebRequest.Create(urlpath);
                request.Proxy = WebRequest.DefaultWebProxy;
                WebResponse response = request.GetResponse();
                responseStream = response.GetResponseStream();
                srStreamReader = new StreamReader(responseStream);
                result = srStreamReader.ReadToEnd();
            }
            catch (WebException Ex) when (Ex.Response is HttpWebResponse)
            {
                HttpWebResponse webResponse = Ex.Response as HttpWebResponse;
                if (null != webResponse)
                {
                    MessageBox.Show(string.Format("Unable to download list of templates from thwack.  The server returned the following error information:\r\n\r\nStatus Code {0} - {1}", (int)webResponse.StatusCode, webResponse.StatusCode), "Error downloading...", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Unable to get list of templates from thwack. Please verify you are able to connect to: http://thwack.com.", "Import Template", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            finally
            {
                //free resources
                if (srStreamReader != null) {srStreamReader.Close();}
                // Closing the reader first also closes the stream it wraps; the second Close
                // covers the case where the reader was never created.
                if (responseStream != null) { responseStream.Close();}
            }

            //====================================
            //Load the retrieved html into an XmlDocument
            //and process the attributes into our dataset.
            try
            {                
                thwackXml = new XmlDocument();
                // A null resolver stops the parser from fetching external DTDs or entities that
                // the feed references.
                thwackXml.XmlResolver = null;
                thwackXml.LoadXml(result);

                // Element names are matched exactly, so names such as pubdate and downloadid must
                // appear in the feed in this case.
                items = thwackXml.SelectNodes("//channel/item");
                foreach (XmlNode item in items)
                {
                    ThwackItem newItem = new ThwackItem();
                    XmlNode node = null;

                    node = item.SelectSingleNode("./title");
                    if (node != null) { newItem.Title = node.InnerText; }

                    node = item.SelectSingleNode("./link");
                    if (node != null) { newItem.Link = node.InnerText; }

                    node = item.SelectSingleNode("./pubdate");
                    if (node != null) { newItem.SetPublicationDateFromString(node.InnerText); }

                    node = item.SelectSingleNode("./creator");
                    if (node != null) { newItem.Author= node.InnerText; }

                    node = item.SelectSingleNode("./downloads");
                    if (node != null) { newItem.Downloads = node.InnerText; }

                    node = item.SelectSingleNode("./views");
                    if (node != null) { newItem.Views = node.InnerText; }

                    node = item.SelectSingleNode("./keywords");
                    // InnerXml keeps the keyword element markup, which the list filter and the
                    // detail pane both parse as text.
                    if (node != null) { newItem.tags = node.InnerXml; }

                    node = item.SelectSingleNode("./enclosure");
                    if (node != null)
                    {
                        XmlElement element = node as XmlElement;
                        if (null != element)
                        {
                           // Each attribute is set only when present, and both are required by the
                           // check below.
                           if (element.HasAttribute("url")) { newItem.EnclosureUrl = element.GetAttribute("url"); }
                           if (element.HasAttribute("length")) { newItem.EnclosureSize= element.GetAttribute("length"); }
                        }
                    }

                    node = item.SelectSingleNode("./description");
                    if (node != null) { newItem.Description = node.InnerText; }

                    // A downloadid that is missing or not an integer leaves FileID as the item was
                    // constructed.
                    node = item.SelectSingleNode("./downloadid");
                    if (node != null) 
                    {
                        int fileid = 0;
                        if (int.TryParse(node.InnerText, out fileid))
                        {
                            newItem.FileID = fileid;
                        }
                    }

                    //ignore entries that are missing vital information.  We don't want these to show up in our list
                    if (!(string.IsNullOrEmpty(newItem.Link) || string.IsNullOrEmpty(newItem.Title) 
                          || string.IsNullOrEmpty(newItem.EnclosureSize) || string.IsNullOrEmpty(newItem.EnclosureUrl)))
                    {
                        // Link, title, enclosure length and enclosure URL are required; an item
                        // that lacks a downloadid or description is still added.
                        thwackList.Add(newItem);
                    }
                }
            }
            catch (Exception)
            {
                // A parse error after some items were appended stays silent, and those items are
                // displayed.
                if (thwackList.Count <= 0)
                {
                    MessageBox.Show("An error occured reading the list of templates returned from thwack.", "Import Template", 
                                      MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// Posts the stored credentials and the file id as a form body and returns the HTTP status,
        /// with the response text in script. On any exception script stays null: the status is then
        /// the server's error code, 0 when a WebException carries no HTTP response, or
        /// InternalServerError for any other exception.
        /// </summary>
        private HttpStatusCode DownloadApmTemplateFromThwack(string fileID, out string script)
        {
            script = null;
            HttpStatusCode statusCode = 0;
            WebResponse response = null;
            try
            {
                //Build up arguments for Thwack's postback form.
                //>> Username | Password | fileid
                ASCIIEncoding encoding = new ASCIIEncoding();
                // Username and password are URL-encoded; the file id is only trimmed, since the
                // caller passes an integer's ToString.
                string requestData = string.Format("Username={0}&Password={1}&fileid={2}",
                                                    HttpUtility.UrlEncode(CurrentConfig.Instance.ThwackUsername),
                                                    HttpUtility.UrlEncode(CurrentConfig.Instance.ThwackPassword),
                                                    fileID.Trim());
                // ASCII is enough here because URL encoding leaves only ASCII characters in the
                // body.
                byte[] requestDataBytes = encoding.GetBytes(requestData);
                string urlpath = "https://thwack.api.valtemex.com/api/downloadfromproduct.ashx";
                urlpath = HttpUtility.UrlPathEncode(urlpath);
                WebRequest request = WebRequest.Create(urlpath);
                request.Proxy = WebRequest.DefaultWebProxy;
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";
                // ContentLength must equal the number of bytes written to the request stream
                // below.
                request.ContentLength = requestDataBytes.Length;
                using (Stream newStream = request.GetRequestStream())
                {
                    newStream.Write(requestDataBytes, 0, requestDataBytes.Length);
                }

                // GetResponse throws a WebException for error statuses such as 401 or 404; the
                // handler below takes the status code from it.
                response = request.GetResponse();

                HttpWebResponse httpResponse = response as HttpWebResponse;
                if (null != httpResponse)
                {
                    statusCode = httpResponse.StatusCode;
                }

                Stream responseStream = response.GetResponseStream();
                StreamReader responseStreamReader = new StreamReader(responseStream);
                script = responseStreamReader.ReadToEnd();
                responseStreamReader.Close();
                responseStream.Close();
            }
            catch (WebException ex)
            {
                HttpWebResponse webResponse = ex.Response as HttpWebResponse;
                if (webResponse != null)
                {
                    statusCode = webResponse.StatusCode;
                    webResponse.Close();
                }
            }
            catch(Exception)
            {
                statusCode = HttpStatusCode.InternalServerError;
            }
            finally
            {
                // Closes the response on every path that obtained one, including after a read
                // failure.
                if (response != null) { response.Close(); }
            }
            return statusCode;
        }

        /// <summary>
        /// Opens the credentials dialog modally; its result is not used here.
        /// </summary>
        private void btnCredential_Click(object sender, EventArgs e)
        {
            
            using (frmThwackCredentials newForm = new frmThwackCredentials())
            {
                newForm.ShowDialog(this);
            }
        }

        /// <summary>
        /// Acts only on a single selection. HtmlDecode then HtmlEncode turns all the tag markup
        /// into escaped text, and only the keyword tags are then restored as list items:
        /// "&lt;keyword&gt;vlan&lt;/keyword&gt;" becomes
        /// "&amp;lt;keyword&amp;gt;vlan&amp;lt;/keyword&amp;gt;" and then
        /// "&lt;LI&gt;vlan&lt;/LI&gt;".
        /// </summary>
        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (null != listView1.SelectedItems && 1 == listView1.SelectedItems.Count)
            {
                ThwackItem selectedThwackItem = listView1.SelectedItems[0].Tag as ThwackItem;

                if (null != selectedThwackItem)
                {
                    webBrowser1.Document?.OpenNew(false);
                    string header = string.Format("<p>fileid={0}</p>", selectedThwackItem.FileID);
                    // Feed text is written encoded, as text: only the keyword elements become list items.
                    string tags = string.Format("<u>tags</u><OL STYLE='list-style-type: square'>{0}</OL>",
                                                        HttpUtility.HtmlEncode(HttpUtility.HtmlDecode(selectedThwackItem.tags)).Replace("&lt;keyword&gt;", "<LI>").Replace("&lt;/keyword&gt;", "</LI>"));
                    // The format indexes place the parts in the order head, file id, tags, encoded
                    // description (or title when the description is blank), tail.
                    string body = string.Format("{0}{1}{3}{4}{2}", HTML_HEAD,
                                                                   HttpUtility.HtmlEncode(selectedThwackItem.UnformattedDescription.Trim().Length > 0 ? selectedThwackItem.UnformattedDescription : selectedThwackItem.Title),
                                                                   HTML_TAIL,
                                                                   header, 
                                                                   tags);
                    webBrowser1.Document?.Write(body);
                }
            }
        }
        /// <summary>
        /// Clicking a new column sorts it ascending; clicking the same column again flips the
        /// direction.
        /// </summary>
        private void listView1_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (e.Column != _sortColumn)
            {
                _sortColumn = e.Column;
                listView1.Sorting = System.Windows.Forms.SortOrder.Ascending;
            }
            else
            {
                if (listView1.Sorting == System.Windows.Forms.SortOrder.Ascending)
                {
                    listView1.Sorting = System.Windows.Forms.SortOrder.Descending;
                }
                else
                {
                    listView1.Sorting = System.Windows.Forms.SortOrder.Ascending;
                }
            }
            // Sort runs before the comparer is replaced, so this pass uses the previous sorter.
            // Assigning ListViewItemSorter then sorts again with the new ListViewItemComparer.
            listView1.Sort();
            this.listView1.ListViewItemSorter = new ListViewItemComparer(e.Column, listView1.Sorting);

        }

        private void lnkThwack_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Hands the address to the shell, which opens it in the default browser.
            System.Diagnostics.Process.Start("http://thwack.com");
        }
        private void btnClearSelection_Click(object sender, EventArgs e)
        {
            // Reloads the browser pane's current document; the list selection is left unchanged.
            webBrowser1.Refresh();
        }


        /// <summary>
        /// Throws when no row is selected. Prompts for credentials when no username is stored, and
        /// returns Cancel if the prompt is cancelled. Otherwise downloads the selected template
        /// into configtemplate and returns OK. A failed download becomes an exception whose message
        /// depends on the returned status code.
        /// </summary>
        public DialogResult LoadTemplateFromThwack(ConfigTemplate configtemplate)
        {
            DialogResult result = DialogResult.Cancel;
            if (listView1.SelectedItems.Count <= 0)
            {
                throw new Exception("You must select a valid template for import to proceed.");
            }

            //prompt for entry if we don't already have credentials stored
            if (null == CurrentConfig.Instance.ThwackUsername || 0 >= CurrentConfig.Instance.ThwackUsername.Length)
            {
                using (frmThwackCredentials newForm = new frmThwackCredentials())
                {
                    result = newForm.ShowDialog(this);
                    if (result == DialogResult.Cancel)
                        return result;
                }
            }

            ListViewItem selected = listView1.SelectedItems[0];
            ThwackItem selectedThwackItem = null;
            if (null != selected)
            {
                selectedThwackItem = selected.Tag as ThwackItem;
                if (null != selectedThwackItem)
                {
                    string script = null;
                    HttpStatusCode statusCode = DownloadApmTemplateFromThwack(selectedThwackItem.FileID.ToString(), out script);
                    // Null means the download threw. InternalServerError is also the code the
                    // helper sets for exceptions other than web errors, and this branch reports it
                    // as a credentials problem.
                    if (null == script)
                    {
                        if (HttpStatusCode.InternalServerError == statusCode)
                        {
                            throw new Exception(string.Format("Unable to download {0}. Please ensure your thwack credentials have been entered correctly.", selectedThwackItem.Title));
                        }
                        throw new Exception(string.Format("Unable to download {0}. due to an error or communications failure.\r\n\r\nStatus Code ({1} - {2}) was returned from the server.", selectedThwackItem.Title, (int)statusCode, statusCode));
                    }
                    else
                    {
                        configtemplate.ScriptContent = script;
                        configtemplate.Name = selectedThwackItem.Title;
                        configtemplate.Description = selectedThwackItem.Description;
                        configtemplate.Tags = selectedThwackItem.tags;
                    }
                }
            }
            // OK is also returned when the selected row's Tag is not a ThwackItem, and
            // configtemplate is then left unchanged.
            result = DialogResult.OK;
            return result;
        }

        private void listView1_MouseClick(object sender, MouseEventArgs e)
        {
        }
    }

    /// <summary>
    /// Shows the wait cursor on the host form from construction until Dispose, for use in a using
    /// block. The previous cursor is not saved, so Dispose always restores Default, even when
    /// WaitCursor blocks are nested.
    /// </summary>
    class WaitCursor : IDisposable
    {
        Form host;
        public WaitCursor(Form host)
        {
            this.host = host;
            this.host.Cursor = Cursors.WaitCursor;
        }

        public void Dispose()
        {
            host.Cursor = Cursors.Default;
        }
    }
}
