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
        internal const string DeviceEntity = "Net.Nodes";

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

        internal readonly Panel[] pages = new Panel[5];
        internal WizardItem current;
        internal DataGridView gridDevices = new DataGridView();
        internal ThwackListControl thwackListControl = new ThwackListControl();
        internal TextBox txtScript = new TextBox();
        internal TableLayoutPanel tblVariables = new TableLayoutPanel();
        internal TextBox txtOutput = new TextBox();
        internal PictureBox picFailed = new PictureBox();
        internal Button btnBack = new Button();
        internal Button btnNext = new Button();
        internal ConfigTemplate template = new ConfigTemplate();
        internal string device;
        private AdvancedTask task;
        private readonly List<KeyValuePair<TaskArgumentList, Control>> inputs = new List<KeyValuePair<TaskArgumentList, Control>>();
        private readonly PictureBox picStep = new PictureBox();
        private readonly PictureBox picTitle = new PictureBox();

        public frmMain()
        {
            this.Text = "Config Generator";
            this.ClientSize = new Size(900, 590);
            this.BackgroundImage = Properties.Resources.background;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            picStep.SetBounds(0, 0, 150, 590);
            picStep.SizeMode = PictureBoxSizeMode.StretchImage;
            picTitle.SetBounds(160, 6, 560, 48);
            btnBack.Text = "< &Back";
            btnBack.SetBounds(710, 558, 85, 25);
            btnBack.Click += new EventHandler(btnBack_Click);
            btnNext.Text = "&Next >";
            btnNext.SetBounds(805, 558, 85, 25);
            btnNext.Click += new EventHandler(btnNext_Click);
            this.Controls.AddRange(new Control[] { picStep, picTitle, btnBack, btnNext });
            for (int i = 0; i < pages.Length; i++)
            {
                pages[i] = new Panel();
                pages[i].SetBounds(160, 60, 730, 490);
                pages[i].AutoScroll = true;
                pages[i].Visible = false;
                this.Controls.Add(pages[i]);
            }

            gridDevices.Dock = DockStyle.Fill;
            gridDevices.ReadOnly = true;
            gridDevices.AllowUserToAddRows = false;
            gridDevices.MultiSelect = false;
            gridDevices.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            pages[(int)WizardItem.chooseDevice].Controls.Add(gridDevices);
            thwackListControl.Location = new Point(0, 0);
            pages[(int)WizardItem.chooseTemplate].Controls.Add(thwackListControl);
            txtScript.Multiline = true;
            txtScript.ScrollBars = ScrollBars.Both;
            txtScript.WordWrap = false;
            txtScript.AcceptsTab = true;
            txtScript.Font = new Font(FontFamily.GenericMonospace, 9F);
            txtScript.Dock = DockStyle.Fill;
            pages[(int)WizardItem.editTemplate].Controls.Add(txtScript);
            tblVariables.Dock = DockStyle.Fill;
            tblVariables.AutoScroll = true;
            tblVariables.ColumnCount = 3;
            pages[(int)WizardItem.defineVariables].Controls.Add(tblVariables);
            txtOutput.Multiline = true;
            txtOutput.ReadOnly = true;
            txtOutput.ScrollBars = ScrollBars.Both;
            txtOutput.WordWrap = false;
            txtOutput.Font = txtScript.Font;
            txtOutput.SetBounds(0, 22, 730, 468);
            picFailed.Image = Properties.Resources.failed_16x16;
            picFailed.SetBounds(0, 2, 16, 16);
            pages[(int)WizardItem.ViewOutput].Controls.AddRange(new Control[] { picFailed, txtOutput });
            ShowPage(WizardItem.chooseDevice);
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
            btnBack.Enabled = item != WizardItem.chooseDevice;
            btnNext.Enabled = item != WizardItem.ViewOutput;
            try
            {
                switch (item)
                {
                    case WizardItem.chooseDevice:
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
                        txtOutput.Text = task.ExecuteScript();
                        picFailed.Visible = txtOutput.Text.StartsWith("Error");
                        break;
                }
            }
            catch (Exception ex)
            {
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
                        device = EntityValue(((DataRowView)gridDevices.CurrentRow.DataBoundItem).Row, new EntityPopulate().GetKeysForEntity(DeviceEntity).Keys);
                        return true;
                    case WizardItem.chooseTemplate:
                        return thwackListControl.LoadTemplateFromThwack(template) == DialogResult.OK;
                    case WizardItem.editTemplate:
                        template.ScriptContent = txtScript.Text;
                        task = new AdvancedTask();
                        task.LoadScript(template.ScriptContent);
                        FillVariables();
                        return true;
                    case WizardItem.defineVariables:
                        task.ClearAllArguments();
                        foreach (KeyValuePair<TaskArgumentList, Control> input in inputs)
                        {
                            bool quote = input.Key.Type.ToLower().StartsWith("string");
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

        private void FillVariables()
        {
            ParseHeader header = new ParseHeader();
            header.Parse(template.ScriptContent);
            inputs.Clear();
            tblVariables.Controls.Clear();
            foreach (TaskArgumentList argument in task.argumentList)
            {
                Parameter parameter;
                header.Parameters.TryGetValue(argument.Name, out parameter);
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
            bool entity = GetControlType(null, elementType) == ControlType.Entity;
            if (controlType == ControlType.ListBox && entity)
            {
                ListBox list = new ListBox();
                list.SelectionMode = SelectionMode.MultiExtended;
                list.Items.AddRange(EntityValues(elementType));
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
            string value = "";
            foreach (string key in keys)
            {
                string text = Convert.ToString(row[key], CultureInfo.InvariantCulture);
                value += string.Format("[{0}={1}]", key, row.Table.Columns[key].DataType == typeof(string) ? "'" + text + "'" : text);
            }
            return value;
        }
    }
}
