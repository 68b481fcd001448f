/*
 * Builds RDP parameter editors at run time from the item definitions returned by
 * RdpItemConfig.Read. Each enabled item gets a label plus one input, and the input's Tag holds the
 * item Key. setRDPParameters fills those inputs from a JSON list of key/value pairs.
 * getRDPParameters reads them back into two forms: that JSON list, and a parameter string built
 * from each item's RdpParameterKey templates. The inputs are created on Load, so setRDPParameters
 * called before Load finds no tagged controls and fills nothing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SyveZa.ConfigurationServer.Win.Services;
using SyveZa.ConfigurationServer.Win.Models;
using Newtonsoft.Json;
using System.Linq;
using SyveZa.ConfigurationServer.Model.ORM.Tables;

namespace SyveZa.ConfigurationServer.Win.Components
{
    public partial class ucRDPParameter : UserControl
    {
        public ucRDPParameter()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Filled by setLayout and searched by getParameterValue. If the config file is missing it
        /// stays null, but then no tagged inputs exist, so getParameterValue is never reached.
        /// </summary>
        RdpItems rdpItems = null;

        /// <summary>
        /// Holds the record passed to setRDPParameters; getRDPParameters updates and returns this
        /// same instance, or a new one if none was set.
        /// </summary>
        SyveZa.ConfigurationServer.Model.ORM.Tables.RDPParameter _rdpParameters = null;

        /// <summary>
        /// The direct children are the two panels. Disabling a container also disables the
        /// generated inputs nested inside it.
        /// </summary>
        public void setEditable(bool isEditable)
        {
            foreach (Control c in this.Controls)
            {
                if (c is Label)
                    continue;
                c.Enabled = isEditable;
            }
        }


        /// <summary>
        /// Creates a label and an input for each enabled item in config order. Only inputs get a
        /// Tag, which lets the fill and read loops skip labels.
        /// </summary>
        private void setLayout()
        {
            if (!RdpItemConfig.CheckConfigFileExists())
            {
                return;
            }
            rdpItems = RdpItemConfig.Read("");

            for (int i = 0; i < rdpItems.Items.Count; i++)
            {
                if (!rdpItems.Items[i].Enable)
                    continue;

                //setup label
                string labelText = Culture.GetString(rdpItems.Items[i].Text);
                // A null result or "---" is treated as no translation, so the raw item Text is
                // shown instead.
                if (labelText == null || labelText.Equals("---"))
                    labelText = rdpItems.Items[i].Text;
                Label lbl = new Label() { Text = labelText, Width = 150 };
                lbl.AutoSize = false;
                lbl.Margin = new Padding(3, 3, 3, 3);
                this.flowLayoutPanel1.Controls.Add(lbl);

                // A "string" item with no Values gets a free TextBox. If it has Values, it gets a
                // ComboBox that shows each key and carries its mapped value. A DataType other than
                // string, bool or number gets a label but no input.
                if (rdpItems.Items[i].DataType == "string")
                {
                    if (rdpItems.Items[i].Values.Count == 0)
                    {
                        TextBox txt = new TextBox() { Width = 130, Tag = rdpItems.Items[i].Key };
                        this.flowLayoutPanel1.Controls.Add(txt);
                    }
                    else
                    {
                        ComboBox cbo = new ComboBox() { Width = 130, Tag = rdpItems.Items[i].Key };
                        cbo.DisplayMember = "text";
                        cbo.ValueMember = "value";

                        foreach (string key in rdpItems.Items[i].Values.Keys)
                        {
                            cbo.Items.Add(new DataItem()
                            {
                                text = key,
                                value = rdpItems.Items[i].Values[key]
                            });
                        }
                        this.flowLayoutPanel1.Controls.Add(cbo);
                    }
                }
                else if (rdpItems.Items[i].DataType == "bool")
                {
                    CheckBox chk = new CheckBox() { Text = string.Empty, Width = 130, Tag = rdpItems.Items[i].Key };
                    this.flowLayoutPanel1.Controls.Add(chk);
                }
                else if (rdpItems.Items[i].DataType == "number")
                {
                    NumericUpDown nud = new NumericUpDown() { Width = 130, Tag = rdpItems.Items[i].Key };
                    this.flowLayoutPanel1.Controls.Add(nud);
                }

            }
        }

        /// <summary>
        /// Each tagged input takes the first stored pair whose key equals its Tag; inputs with no
        /// stored pair keep their current state.
        /// </summary>
        public void setRDPParameters(SyveZa.ConfigurationServer.Model.ORM.Tables.RDPParameter rdpParameters)
        {
            if (rdpParameters == null)
                return;
            _rdpParameters = rdpParameters;

            List<RdpParametersText> rdpParamsTexts = JsonConvert.DeserializeObject<List<RdpParametersText>>(rdpParameters.RdpParametersText);

            foreach (Control c in flowLayoutPanel1.Controls)
            {
                if (c.Tag == null)
                    continue;
                string propName = c.Tag.ToString();
                RdpParametersText rdpParamText = (from p in rdpParamsTexts
                                                  where p.key.Equals(propName)
                                                  select p).FirstOrDefault();

                if (rdpParamText == null)
                    continue;

                if (c is TextBox)
                {
                    c.Text = rdpParamText.value;
                }
                else if (c is CheckBox)
                {
                    (c as CheckBox).Checked = rdpParamText.value == "True" ? true : false;
                }
                else if (c is NumericUpDown)
                {
                    (c as NumericUpDown).Value = decimal.Parse(rdpParamText.value);
                }
                else
                {
                    // Combo boxes end up here. Assigning the stored display text selects the item
                    // with that exact text.
                    c.Text = rdpParamText.value;
                }

            }

            txtAdditionalParameters.Text = rdpParameters.AdditionalRdpParameters;


        }

        /// <summary>
        /// Each tagged input produces two results: a pair for the JSON list and a fragment for the
        /// parameter string. For combo boxes the JSON stores the display text, while the fragment
        /// uses the mapped value.
        /// </summary>
        public SyveZa.ConfigurationServer.Model.ORM.Tables.RDPParameter getRDPParameters()
        {
            checkInput();
            if (_rdpParameters == null)
                _rdpParameters = new SyveZa.ConfigurationServer.Model.ORM.Tables.RDPParameter();

            string rdpParams = string.Empty;

            List<RdpParametersText> rdpParamTexts = new List<RdpParametersText>();

            foreach (Control c in flowLayoutPanel1.Controls)
            {
                if (c.Tag == null)
                    continue;
                string parameterName = c.Tag.ToString();
                if (c is TextBox)
                {
                    rdpParams += getParameterValue(parameterName, c.Text.Trim());
                    rdpParamTexts.Add(new RdpParametersText()
                    {
                        key = parameterName,
                        value = c.Text.Trim()
                    });
                }
                else if (c is CheckBox)
                {
                    rdpParams += getParameterValue(parameterName, (c as CheckBox).Checked);
                    rdpParamTexts.Add(new RdpParametersText()
                    {
                        key = parameterName,
                        value = (c as CheckBox).Checked.ToString()
                    });
                }
                else if (c is NumericUpDown)
                {
                    rdpParams += getParameterValue(parameterName, (c as NumericUpDown).Value.ToString());
                    rdpParamTexts.Add(new RdpParametersText()
                    {
                        key = parameterName,
                        value = (c as NumericUpDown).Value.ToString()
                    });
                }
                else if (c is ComboBox)
                {
                    ComboBox cbo = c as ComboBox;
                    DataItem selectedItem = (DataItem)cbo.SelectedItem;
                    if (selectedItem != null)
                    {
                        rdpParams += getParameterValue(parameterName, selectedItem.value);
                        rdpParamTexts.Add(new RdpParametersText()
                        {
                            key = parameterName,
                            value = selectedItem.text
                        });
                        // The key is compared case-insensitively, so "Resolution" or "resolution"
                        // also updates the record's Resolution field.
                        if (parameterName.ToLower().Equals("resolution"))
                        {
                            _rdpParameters.Resolution = selectedItem.value;
                        }
                    }
                    else
                    {
                        // With nothing selected, the fragment falls back to the first item if one
                        // exists. The JSON value and Resolution are set to empty.
                        if (cbo.Items.Count > 0)
                            rdpParams += getParameterValue(parameterName, cbo.Items[0]);
                        else
                            rdpParams += getParameterValue(parameterName, string.Empty);
                        rdpParamTexts.Add(new RdpParametersText()
                        {
                            key = parameterName,
                            value = string.Empty
                        });
                        if (parameterName.ToLower().Equals("resolution"))
                        {
                            _rdpParameters.Resolution = string.Empty;
                        }
                    }
                }
                else
                {
                    rdpParams += getParameterValue(parameterName, c.Text.Trim());
                    rdpParamTexts.Add(new RdpParametersText()
                    {
                        key = parameterName,
                        value = c.Text.Trim()
                    });
                }
            }
            // The fragments are concatenated in panel order, each with a leading space. For
            // example, templates "a={$value}" and "b={$value}" with inputs 1 and 2 give " a=1
            // b=2".
            _rdpParameters.RdpParameters = rdpParams;
            _rdpParameters.RdpParametersText = JsonConvert.SerializeObject(rdpParamTexts);
            _rdpParameters.AdditionalRdpParameters = txtAdditionalParameters.Text;
            return _rdpParameters;
        }
        /// <summary>
        /// Finds the item whose Key matches by linear search. For string and number items,
        /// "{$value}" in the first template is replaced with the value. For bool items, the first
        /// template is used when true and the second when false, and at least two templates are
        /// required. Any other case returns empty.
        /// </summary>
        private string getParameterValue(string parameterName, object value)
        {
            for (int i = 0; i < rdpItems.Items.Count; i++)
            {
                RdpItem item = rdpItems.Items[i];
                if (item.Key.Equals(parameterName))
                {
                    string[] arrRdpParameterKey = rdpItems.Items[i].RdpParameterKey;

                    if (item.DataType == "string" || item.DataType == "number")
                        return arrRdpParameterKey.Length > 0 ? " " + arrRdpParameterKey[0].Replace("{$value}", value.ToString()) : string.Empty;
                    else if (item.DataType == "bool")
                        return arrRdpParameterKey.Length > 1 ? " " + ((bool)value ? arrRdpParameterKey[0] : arrRdpParameterKey[1]) : string.Empty;
                }
            }
            return string.Empty;
        }

        public void checkInput()
        {

        }


        private void flowLayoutPanel1_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// The inputs exist only after this has run, so setRDPParameters and getRDPParameters
        /// depend on Load having happened first.
        /// </summary>
        private void ucRDPParameter_Load(object sender, EventArgs e)
        {
            setLayout();
        }
    }
}
