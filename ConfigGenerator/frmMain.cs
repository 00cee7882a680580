using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using ValteMex.ConfigManagement.Core.Tasks;

namespace ConfigGenerator
{
    /// <summary>
    /// The wizard: one page per WizardItem, moved through with Back and Next.
    /// </summary>
    public class frmMain : Form
    {
        /// <summary>
        /// Entity name of the device grid; combos of this type start on the chosen device.
        /// </summary>
        internal const string DeviceEntity = "Net.Nodes";

        /// <summary>
        /// Indexed by (int)WizardItem, like pages, so both image arrays list the five steps in enum
        /// order.
        /// </summary>
        private static readonly Bitmap[] stepImages =
        {
            Properties.Resources.pi_choosedevice, Properties.Resources.pi_chooseconfig, Properties.Resources.pi_edittemplate,
            Properties.Resources.pi_definevariables, Properties.Resources.pi_viewoutput
        };

        private static readonly Bitmap[] titleImages =
        {
            Properties.Resources.title_choose_device, Properties.Resources.title_select_configtemplate,
            Properties.Resources.title_edit_configtemplate, Properties.Resources.title_define_variables, Properties.Resources.title_view_output
        };

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox picStep;
        private System.Windows.Forms.PictureBox picTitle;
        internal System.Windows.Forms.Button btnBack;
        internal System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Panel pnlChooseDevice;
        private System.Windows.Forms.Panel pnlChooseTemplate;
        private System.Windows.Forms.Panel pnlEditTemplate;
        private System.Windows.Forms.Panel pnlDefineVariables;
        private System.Windows.Forms.Panel pnlViewOutput;
        internal System.Windows.Forms.DataGridView gridDevices;
        internal ThwackListControl thwackListControl;
        internal System.Windows.Forms.TextBox txtFilter;
        internal System.Windows.Forms.TextBox txtScript;
        internal System.Windows.Forms.TableLayoutPanel tblVariables;
        internal System.Windows.Forms.PictureBox picFailed;
        internal System.Windows.Forms.TextBox txtOutput;
        internal readonly Panel[] pages;
        internal WizardItem current;
        internal ConfigTemplate template = new ConfigTemplate();
        internal string device;
        private AdvancedTask task;
        private readonly List<KeyValuePair<TaskArgumentList, Control>> inputs = new List<KeyValuePair<TaskArgumentList, Control>>();

        public frmMain()
        {
            InitializeComponent();
            // The order must equal the WizardItem values, since ShowPage indexes by them and Back
            // and Next step by one.
            pages = new Panel[] { pnlChooseDevice, pnlChooseTemplate, pnlEditTemplate, pnlDefineVariables, pnlViewOutput };
            ShowPage(WizardItem.chooseDevice);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.picStep = new System.Windows.Forms.PictureBox();
            this.picTitle = new System.Windows.Forms.PictureBox();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.pnlChooseDevice = new System.Windows.Forms.Panel();
            this.pnlChooseTemplate = new System.Windows.Forms.Panel();
            this.pnlEditTemplate = new System.Windows.Forms.Panel();
            this.pnlDefineVariables = new System.Windows.Forms.Panel();
            this.pnlViewOutput = new System.Windows.Forms.Panel();
            this.gridDevices = new System.Windows.Forms.DataGridView();
            this.thwackListControl = new ConfigGenerator.ThwackListControl();
            this.txtFilter = new System.Windows.Forms.TextBox();
            this.txtScript = new System.Windows.Forms.TextBox();
            this.tblVariables = new System.Windows.Forms.TableLayoutPanel();
            this.picFailed = new System.Windows.Forms.PictureBox();
            this.txtOutput = new System.Windows.Forms.TextBox();
            this.picStep.Location = new System.Drawing.Point(0, 0);
            this.picStep.Size = new System.Drawing.Size(150, 590);
            this.picStep.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picTitle.Location = new System.Drawing.Point(160, 6);
            this.picTitle.Size = new System.Drawing.Size(560, 48);
            this.btnBack.Text = "< &Back";
            this.btnBack.Location = new System.Drawing.Point(710, 558);
            this.btnBack.Size = new System.Drawing.Size(85, 25);
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            this.btnNext.Text = "&Next >";
            this.btnNext.Location = new System.Drawing.Point(805, 558);
            this.btnNext.Size = new System.Drawing.Size(85, 25);
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            this.pnlChooseDevice.Controls.Add(this.gridDevices);
            this.pnlChooseDevice.Location = new System.Drawing.Point(160, 60);
            this.pnlChooseDevice.Size = new System.Drawing.Size(730, 490);
            this.pnlChooseDevice.AutoScroll = true;
            this.pnlChooseDevice.Visible = false;
            this.pnlChooseTemplate.Controls.Add(this.thwackListControl);
            this.pnlChooseTemplate.Controls.Add(this.txtFilter);
            this.pnlChooseTemplate.Location = new System.Drawing.Point(160, 60);
            this.pnlChooseTemplate.Size = new System.Drawing.Size(730, 490);
            this.pnlChooseTemplate.AutoScroll = true;
            this.pnlChooseTemplate.Visible = false;
            this.pnlEditTemplate.Controls.Add(this.txtScript);
            this.pnlEditTemplate.Location = new System.Drawing.Point(160, 60);
            this.pnlEditTemplate.Size = new System.Drawing.Size(730, 490);
            this.pnlEditTemplate.AutoScroll = true;
            this.pnlEditTemplate.Visible = false;
            this.pnlDefineVariables.Controls.Add(this.tblVariables);
            this.pnlDefineVariables.Location = new System.Drawing.Point(160, 60);
            this.pnlDefineVariables.Size = new System.Drawing.Size(730, 490);
            this.pnlDefineVariables.AutoScroll = true;
            this.pnlDefineVariables.Visible = false;
            this.pnlViewOutput.Controls.Add(this.picFailed);
            this.pnlViewOutput.Controls.Add(this.txtOutput);
            this.pnlViewOutput.Location = new System.Drawing.Point(160, 60);
            this.pnlViewOutput.Size = new System.Drawing.Size(730, 490);
            this.pnlViewOutput.AutoScroll = true;
            this.pnlViewOutput.Visible = false;
            this.gridDevices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridDevices.ReadOnly = true;
            this.gridDevices.AllowUserToAddRows = false;
            this.gridDevices.MultiSelect = false;
            this.gridDevices.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.thwackListControl.Location = new System.Drawing.Point(0, 0);
            this.txtFilter.Location = new System.Drawing.Point(5, 458);
            this.txtFilter.Width = 200;
            this.txtFilter.TextChanged += new System.EventHandler(this.txtFilter_TextChanged);
            this.txtScript.Multiline = true;
            this.txtScript.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtScript.WordWrap = false;
            this.txtScript.AcceptsTab = true;
            this.txtScript.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 9F);
            this.txtScript.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblVariables.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblVariables.AutoScroll = true;
            this.tblVariables.ColumnCount = 3;
            this.picFailed.Image = Properties.Resources.failed_16x16;
            this.picFailed.Location = new System.Drawing.Point(0, 2);
            this.picFailed.Size = new System.Drawing.Size(16, 16);
            this.txtOutput.Multiline = true;
            this.txtOutput.ReadOnly = true;
            this.txtOutput.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtOutput.WordWrap = false;
            this.txtOutput.Font = this.txtScript.Font;
            this.txtOutput.Location = new System.Drawing.Point(0, 22);
            this.txtOutput.Size = new System.Drawing.Size(730, 468);
            this.Controls.Add(this.picStep);
            this.Controls.Add(this.picTitle);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.pnlChooseDevice);
            this.Controls.Add(this.pnlChooseTemplate);
            this.Controls.Add(this.pnlEditTemplate);
            this.Controls.Add(this.pnlDefineVariables);
            this.Controls.Add(this.pnlViewOutput);
            this.Text = "Config Generator";
            this.ClientSize = new System.Drawing.Size(900, 590);
            this.BackgroundImage = Properties.Resources.background;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
        }

        internal void ShowPage(WizardItem item)
        {
            current = item;
            for (int i = 0; i < pages.Length; i++)
            {
                pages[i].Visible = i == (int)item;
            }
            picStep.Image = stepImages[(int)item];
            picTitle.Image = titleImages[(int)item];
            // Disabling Back on the first page and Next on the last keeps current ± 1 inside the
            // five pages.
            btnBack.Enabled = item != WizardItem.chooseDevice;
            btnNext.Enabled = item != WizardItem.ViewOutput;
            try
            {
                switch (item)
                {
                    case WizardItem.chooseDevice:
                        // Loaded once; going back keeps the grid and its current row.
                        if (gridDevices.DataSource == null)
                        {
                            gridDevices.DataSource = new EntityPopulate().GetEntityData(DeviceEntity);
                        }
                        break;
                    case WizardItem.chooseTemplate:
                        thwackListControl.InitializeList(false);
                        break;
                    case WizardItem.editTemplate:
                        txtScript.Text = template.ScriptContent;
                        break;
                    case WizardItem.ViewOutput:
                        // task comes from leaving editTemplate, with its arguments set on leaving
                        // defineVariables. Output starting with "Error" shows the failure icon.
                        txtOutput.Text = task.ExecuteScript();
                        picFailed.Visible = txtOutput.Text.StartsWith("Error");
                        break;
                }
            }
            catch (Exception ex)
            {
                // The page is already switched, so a loading error leaves the wizard on the new
                // page.
                MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Completes the current step; false keeps the wizard on it.
        /// </summary>
        internal bool LeavePage()
        {
            try
            {
                switch (current)
                {
                    case WizardItem.chooseDevice:
                        if (gridDevices.CurrentRow == null)
                        {
                            throw new Exception("Select a device.");
                        }
                        // device holds the row as its key string, the same form EntityValues
                        // lists, so later inputs can match it.
                        device = EntityValue(((DataRowView)gridDevices.CurrentRow.DataBoundItem).Row, new EntityPopulate().GetKeysForEntity(DeviceEntity).Keys);
                        return true;
                    case WizardItem.chooseTemplate:
                        // Only OK from the thwack dialog advances.
                        return thwackListControl.LoadTemplateFromThwack(template) == DialogResult.OK;
                    case WizardItem.editTemplate:
                        template.ScriptContent = txtScript.Text;
                        // A fresh task per visit drops the arguments of an earlier script;
                        // FillVariables rebuilds the inputs from it.
                        task = new AdvancedTask();
                        task.LoadScript(template.ScriptContent);
                        FillVariables();
                        return true;
                    case WizardItem.defineVariables:
                        // Cleared first so that Back and then Next again do not add arguments
                        // twice.
                        task.ClearAllArguments();
                        foreach (KeyValuePair<TaskArgumentList, Control> input in inputs)
                        {
                            bool quote = input.Key.Type.ToLower().StartsWith("string");
                            // One argument per selected item or non-blank line, and none when
                            // nothing is selected. String types, arrays included, are quoted: abc
                            // becomes 'abc'.
                            foreach (string value in InputValues(input.Value))
                            {
                                task.PopulateArguments(input.Key.Name, quote ? "'" + value + "'" : value);
                            }
                        }
                        return true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Reached after an error and for a step without a case.
            return false;
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            if (LeavePage())
            {
                ShowPage(current + 1);
            }
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            ShowPage(current - 1);
        }

        private void txtFilter_TextChanged(object sender, EventArgs e)
        {
            thwackListControl.CurrentFilter = txtFilter.Text;
            thwackListControl.LoadTheList();
        }

        private void FillVariables()
        {
            ParseHeader header = new ParseHeader();
            header.Parse(template.ScriptContent);
            // Both are cleared so a revisit does not keep the controls of the previous script.
            inputs.Clear();
            tblVariables.Controls.Clear();
            foreach (TaskArgumentList argument in task.argumentList)
            {
                Parameter parameter;
                // parameter stays null when the header omits the argument; the label then falls
                // back to the name.
                header.Parameters.TryGetValue(argument.Name, out parameter);
                // Element type without []: a Net.Nodes[] argument lists Net.Nodes rows.
                Control input = CreateInput(GetControlType(parameter, argument.Type), argument.Type.Replace("[]", ""));
                Label label = new Label();
                label.Text = parameter != null && !string.IsNullOrEmpty(parameter.Label) ? parameter.Label : argument.Name;
                label.AutoSize = true;
                Label description = new Label();
                description.Text = parameter != null ? parameter.Description : "";
                description.AutoSize = true;
                input.Width = 260;
                tblVariables.Controls.AddRange(new Control[] { label, input, description });
                inputs.Add(new KeyValuePair<TaskArgumentList, Control>(argument, input));
            }
        }

        /// <summary>
        /// An explicit DisplayType wins, numeric strings included. Otherwise arrays get ListBox,
        /// int and string get TextBox, and any other type is treated as an entity name.
        /// </summary>
        internal static ControlType GetControlType(Parameter parameter, string type)
        {
            ControlType controlType;
            if (parameter != null && Enum.TryParse(parameter.DisplayType, true, out controlType))
            {
                return controlType;
            }
            string lower = type.ToLower();
            if (lower.EndsWith("[]"))
            {
                return ControlType.ListBox;
            }
            return lower == "int" || lower == "string" ? ControlType.TextBox : ControlType.Entity;
        }

        private Control CreateInput(ControlType controlType, string elementType)
        {
            // Whether values come from an entity depends on the element type alone, not on the
            // DisplayType.
            bool entity = GetControlType(null, elementType) == ControlType.Entity;
            if (controlType == ControlType.ListBox && entity)
            {
                ListBox list = new ListBox();
                list.SelectionMode = SelectionMode.MultiExtended;
                list.Items.AddRange(EntityValues(elementType));
                // Preselects the chosen device when the list holds that string.
                list.SelectedItem = device;
                return list;
            }
            if (controlType == ControlType.Entity)
            {
                ComboBox combo = new ComboBox();
                if (entity)
                {
                    combo.Items.AddRange(EntityValues(elementType));
                }
                combo.Text = string.Equals(elementType, DeviceEntity, StringComparison.OrdinalIgnoreCase) ? device : "";
                return combo;
            }
            TextBox text = new TextBox();
            // A ListBox over a non-entity type becomes a multiline box, one value per line.
            text.Multiline = controlType == ControlType.ListBox;
            text.Height = text.Multiline ? 60 : text.Height;
            return text;
        }

        private static IEnumerable<string> InputValues(Control input)
        {
            ListBox list = input as ListBox;
            if (list != null)
            {
                return list.SelectedItems.Cast<string>();
            }
            TextBox text = input as TextBox;
            // Single-line inputs always give one value, even an empty one.
            return text != null && text.Multiline ? text.Lines.Where(line => line.Length > 0) : new[] { input.Text };
        }

        private static string[] EntityValues(string entity)
        {
            ICollection<string> keys = new EntityPopulate().GetKeysForEntity(entity).Keys;
            return new EntityPopulate().GetEntityData(entity).Rows.Cast<DataRow>().Select(row => EntityValue(row, keys)).ToArray();
        }

        /// <summary>
        /// The row as an entity argument value: [Key=Value] for each key of the entity.
        /// </summary>
        internal static string EntityValue(DataRow row, IEnumerable<string> keys)
        {
            // Example: keys ID (int, 5) and Caption (string, r1) give [ID=5][Caption='r1']; no
            // keys give an empty string.
            string value = "";
            foreach (string key in keys)
            {
                // Invariant culture keeps numbers and dates independent of the user's locale.
                string text = Convert.ToString(row[key], CultureInfo.InvariantCulture);
                value += string.Format("[{0}={1}]", key, row.Table.Columns[key].DataType == typeof(string) ? "'" + text + "'" : text);
            }
            return value;
        }
    }
}
