/*
 * Binds the controls of one device form to the parameters of an IObribexDevice, using each
 * control's Tag string as the key. SetInitialValues walks the form once to set visibility, context
 * menus, tooltips, colours and value text. The On... handlers and BackTrackLinkChanged later
 * refresh every control that carries a given tag, found by a recursive search. For links,
 * MouseDown starts a drag that carries the tag, and DragEnter and DragDrop both classify it with
 * DragDropValidate; DragDrop then writes register addresses into the device. Click, key and
 * double-click handlers send edits through the parameter dialog or toggle switch values, and the
 * context-menu handlers remove or follow links.
 */
using System;
using System.Text;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using nsBelraTra.Forms;
using nsBelraTra.Devices;
using nsBelraTra.Properties;

namespace nsBelraTra
{
	/// <summary>
	/// One instance serves one form and one device; every handler reads and writes parameters
	/// through the device indexer by tag string.
	/// </summary>
	public class clsCommon
	{

		/// <summary>
		/// Result of DragDropValidate. INVALID_LINK is the first member and so the default value;
		/// each of the other three picks how control_DragDrop writes register addresses.
		/// </summary>
		public enum LinkType
		{

			INVALID_LINK,
			INPUT_LINK,
			OUTPUT_LINK,
			INTERNAL_LINK
		}

		/// <summary>
		/// Form whose control tree is searched for tagged controls; the open-link handler casts its
		/// MdiParent to MDIFormMain.
		/// </summary>
		private Form _Frm = new Form();
		private IObribexDevice _Device;
		private ToolTip _toolTip1;
        private System.Windows.Forms.ContextMenuStrip _LabelMenuStrip;
        private System.Windows.Forms.ContextMenuStrip _TextboxMenuStrip;
        /// <summary>
        /// Static, so the cursor built from the resource bytes is shared by every instance once it
        /// has been created.
        /// </summary>
        private static Cursor _LinkCursor;

		public clsCommon(Form Frm, IObribexDevice Device, ToolTip toolTip1,
             System.Windows.Forms.ContextMenuStrip LabelMenuStrip,
             System.Windows.Forms.ContextMenuStrip TextboxMenuStrip)
		{
			_Frm = Frm;
			_Device = Device;
			_toolTip1 = toolTip1;

            _LabelMenuStrip = LabelMenuStrip;
            _TextboxMenuStrip = TextboxMenuStrip;
		}

        /// <summary>
        /// Configures only the controls already in the form's tree, so it must run after they have
        /// been added.
        /// </summary>
        public void  SetInitialValues()
		{
            SetInitialControlValue(_Frm);
		}

        /// <summary>
        /// Visits each child of parent. A child whose Tag is a valid device tag is configured and
        /// not searched further. Any other child is searched recursively, so parameter controls
        /// nested in panels are reached, but children of a tagged control are not.
        /// </summary>
        private void SetInitialControlValue(Control parent)
        {
            foreach (Control ctrl in parent.Controls)
            {
                string ctrlTag = (string)ctrl.Tag;
                if (_Device.IsValidTag(ctrlTag))
                {
                    bool alwaysShow = false;
                    if (ctrl is TextBoxParam)
                    {
                        alwaysShow = ((TextBoxParam)ctrl).AlwaysShow;
                    }
                    else if (ctrl is LabelParam)
                    {
                        alwaysShow = ((LabelParam)ctrl).AlwaysShow;
                    }

                    // A control is shown when the device marks the parameter SHOW or the control's
                    // AlwaysShow is set; only TextBoxParam and LabelParam carry AlwaysShow, so
                    // other controls depend on the device alone.
                    if (_Device[ctrlTag].Visibility == VisibilityType.SHOW | alwaysShow == true)
                    {
                        ctrl.Visible = true;
                    }
                    else
                    {
                        ctrl.Visible = false;
                    }

                    // Labels and picture boxes accept drops and get the label menu, and only text
                    // boxes get value text; tagged picture boxes get no tooltip or colour.
                    if (ctrl is LabelParam)
                    {
                        ctrl.AllowDrop = true;
                        ctrl.ContextMenuStrip = _LabelMenuStrip;

                        UpdateToolTipText(ctrl, ctrlTag);
                        UpdateForeColor(ctrl, ctrlTag);
                    }
                    else if (ctrl is TextBoxParam)
                    {
                        ctrl.ContextMenuStrip = _TextboxMenuStrip;

                        UpdateToolTipText(ctrl, ctrlTag);
                        UpdateTextBoxContents(ctrl, ctrlTag);
                        UpdateForeColor(ctrl, ctrlTag);
                    }
                    else if (ctrl is PictureBox)
                    {
                        ctrl.AllowDrop = true;
                        ctrl.ContextMenuStrip = _LabelMenuStrip;
                    }
                }
                else
                {
                    SetInitialControlValue(ctrl); // check if it has child controls (in case of a panel)
                }

            }
        }

        /// <summary>
        /// Refreshes tooltip, value text and colour for every control with this tag, because link
        /// state feeds both UpdateForeColor and the label tooltip.
        /// </summary>
        public void  BackTrackLinkChanged(string Tag)
		{
            foreach (Control c in GetListOfControlsWithTag(_Frm, Tag))
            {
                UpdateToolTipText(c, Tag);
                UpdateTextBoxContents(c, Tag);
                UpdateForeColor(c, Tag);
            }
		}

		public void OnValueUpdate(string Tag, int NewValue)
		{
            foreach (Control c in GetListOfControlsWithTag(_Frm, Tag))
            {
                UpdateTextBoxContents(c, Tag);
            }
		}

        /// <summary>
        /// Returns the tags, in control-tree order, of TextBoxParam controls at any depth whose tag
        /// the device accepts; two boxes with the same tag put that tag in the list twice.
        /// </summary>
        public List<string> GetListOfParametersOnForm()
        {
            List<string> ParamList = new List<string>();
            foreach (Control c in GetAllControls(_Frm))
            {
                string RawTag = (string)c.Tag;
                if (_Device.IsValidTag(RawTag) && c is TextBoxParam)
                {
                    ParamList.Add(RawTag);
                }
            }
            return ParamList;
        }

        /// <summary>
        /// Depth-first walk that descends into containers of any type but adds only controls
        /// derived from TextBox; the same list instance is passed down and returned.
        /// </summary>
        List<Control> GetAllControls(Control container, List<Control> list)
        {
            foreach (Control c in container.Controls)
            {
                if (c is TextBox)
                {
                    list.Add(c);
                }
                if (c.Controls.Count > 0)
                {
                    list = GetAllControls(c, list);
                }
            }

            return list;
        }

        List<Control> GetAllControls(Control container)
        {
            return GetAllControls(container, new List<Control>());
        }

        /// <summary>
        /// Returns matches from the whole subtree: each child's descendants first, then the direct
        /// children, filtered with object.Equals on Tag so that only equal string tags match. The
        /// LINQ query is deferred and is re-evaluated each time it is enumerated.
        /// </summary>
        private IEnumerable<Control> GetListOfControlsWithTag(Control control, string Tag)
        {
            var controls = control.Controls.Cast<Control>();

            return controls.SelectMany(ctrl => GetListOfControlsWithTag(ctrl, Tag))
                                      .Concat(controls)
                                      .Where(c => object.Equals(c.Tag, Tag));
        }

		/// <summary>
		/// Opens the modal edit dialog only for parameters that are not RO and whose register has
		/// no target link; a linked parameter cannot be edited from here.
		/// </summary>
		private void EditParameter(string Tag)
		{
            if (_Device[Tag].Access != AccessType.RO && (_Device.GetTargetLink(_Device[Tag].RegisterAddress, 0) == ""))
			{
				FormParameterEdit fEdit = new FormParameterEdit(_Device, Tag);
				fEdit.ShowDialog();
			}
		}

        /// <summary>
        /// Only TextBox controls, TextBoxParam included, get text; any label passed in is left
        /// untouched.
        /// </summary>
        private void UpdateTextBoxContents(Control Ctrl, string Tag)
		{
            if (Ctrl is TextBox)
			{
                // Value
                Ctrl.Text = _Device[Tag].FormattedValue;
			}
		}

		/// <summary>
		/// Colour priority, first match wins: linked register (non-empty GetTargetLink) blue, not
		/// applicable Gainsboro, ICR red, RO gray, anything else black. For example, a linked ICR
		/// parameter shows blue, not red.
		/// </summary>
		private void UpdateForeColor(Control Ctrl, string Tag)
		{
			if (Ctrl is TextBox | Ctrl is Label)
			{
				// Color assignments
				if (_Device.GetTargetLink(_Device[Tag].RegisterAddress, 0) != "")
				{
                    Ctrl.ForeColor = Color.Blue;
				}
				else
				{
					if (_Device[Tag].Applicable == false)
					{
                        Ctrl.ForeColor = Color.Gainsboro;
					}
					else
					{
						if (_Device[Tag].Access == AccessType.ICR)
						{
                            Ctrl.ForeColor = Color.Red;
						}
						else if (_Device[Tag].Access == AccessType.RO)
						{
                            Ctrl.ForeColor = Color.Gray;
						}
						else
						{
                            Ctrl.ForeColor = Color.Black;
						}
					}
				}
			}

		}

		/// <summary>
		/// Text boxes take the device's tooltip text. Labels describe either their access type or,
		/// when a back-track link exists, the parameter that drives them. Controls of any other
		/// type get an empty tooltip.
		/// </summary>
		private void UpdateToolTipText(Control Ctrl, string Tag)
		{
		
			string ToolTipText = "";

			if (Ctrl is TextBox)
			{
				ToolTipText = _Device[Tag].ToolTipText;
			}
			else if (Ctrl is Label)
			{
				// An empty BackTrackLinkTag means nothing drives this parameter, so the tooltip
				// explains the access type instead.
				if (_Device[Tag].BackTrackLinkTag == "")
				{
					// Matches the FormattedAccess text; any value other than ICR and RO is
					// described as read-write.
					switch (_Device[Tag].FormattedAccess)
					{
						case "ICR":
							ToolTipText = "This is an ICR (Inhibit Change while Running) parameter." + System.Environment.NewLine + "Its value cannot be changed while running.";
							break;
						case "RO":
							ToolTipText = "This is a read-only parameter.";
							break;
						default:
							ToolTipText = "This is a read-write parameter.";
							break;
					}
				}
				else
				{
					string BackTrackLinkTag = _Device[Tag].BackTrackLinkTag;

					// A back-track tag in a Q group block is the second register of an
					// internal-link pair, and the register just below it holds the source address.
					// This is the same pair that control_DragDrop writes.
					if (_Device[BackTrackLinkTag].GroupBlock.Substring(0, 1) == "Q")
					{
						// this is an internal link, need to do the Double Lookup Redirect
						int QDestAddress = _Device.CalculateRegisterAddress(BackTrackLinkTag);
						string QDestTag = _Device.CalculateTag(QDestAddress);
						// Address minus one gives the pair's first register; for example, a Q
						// destination at 501 means the link register is at 500, and its value is
						// the source address.
						string IntLinkTag = _Device.CalculateTag(QDestAddress - 1);

						int IntSrcAddress  = _Device[IntLinkTag].Value;
						string IntSrcTag = _Device.CalculateTag(IntSrcAddress);

						// When the source address maps to "None", the text stays empty and the
						// label's tooltip is cleared.
						if (IntSrcTag != "None")
						{
							ToolTipText = "This is a linked parameter.  Its value is controlled by " + IntSrcTag + " " +
								_Device[IntSrcTag].FullName + " via Internal Link " + IntLinkTag + "/"+ QDestTag + ".";
						}
					}

					else
					{
						string BackTrackLinkFullName = _Device[BackTrackLinkTag].FullName;
						// Removes every occurrence of "Destination" from the driving parameter's
						// full name before it is quoted.
						BackTrackLinkFullName = BackTrackLinkFullName.Replace("Destination", "");
						ToolTipText = "This is a linked parameter.  Its value is controlled by " + _Device[BackTrackLinkTag].Tag + " " + BackTrackLinkFullName + ".";
					}

				}
			}

            // Every path ends here, so an empty text also replaces any earlier tooltip on the
            // control.
            _toolTip1.SetToolTip(Ctrl, AddNewLinesForTooltip(ToolTipText));
		}

        /// <summary>
		/// This will word wrap the text using Environment.NewLine
		/// </summary>
		/// <param name="text"></param>
		/// <returns></returns>
		private static string AddNewLinesForTooltip(string text)
		{
			// Texts shorter than 60 characters are returned unchanged.
			if (text.Length < maximumSingleLineTooltipLength)
				return text;

			StringBuilder lines = new StringBuilder();
			var lineLength = 0;

			// A line breaks only at whitespace once the count has reached 60, so words are never
			// split and a line can run past 60 until the next space; a long text with no
			// whitespace stays on one line.
			for (var i = 0; i < text.Length; i++)
			{
				// For example, if the count reaches 60 inside a word and the next space is at
				// index 63, the newline goes in at that space and the following word starts the
				// second line.
				if (lineLength >= maximumSingleLineTooltipLength && char.IsWhiteSpace(text[i]))
				{
					lines.Append(Environment.NewLine);
					lineLength = 0;
				}
				// The whitespace that triggered a break is skipped rather than starting the new
				// line; the same check also drops whitespace at the very start of the text.
				if (lineLength == 0 && i < text.Length && char.IsWhiteSpace(text[i]))
					i++; // skip whitespace at start of line

				if (i < text.Length)
				{
					lines.Append(text[i]);
					// An embedded newline, such as the one in the ICR tooltip, restarts the count,
					// so the next break is measured from that point.
					if (text[i] == '\n') // reset on forced break
						lineLength = 0;
				}

				lineLength++;
			}

			return lines.ToString();
		}

		/// <summary>
		/// Shows or hides every control with this tag; unlike SetInitialControlValue, this handler
		/// does not consult AlwaysShow.
		/// </summary>
		public void OnVisibilityChanged(string Tag, VisibilityType NewVisibilityState)
		{
            foreach (Control c in GetListOfControlsWithTag(_Frm, Tag))
            {
                if (string.Compare((string)c.Tag, Tag) == 0)
                {
                    if (NewVisibilityState == VisibilityType.SHOW)
                    {
                        c.Visible = true;

                    }
                    else
                    {
                        c.Visible = false;
                    }
                }
            }
		}

		/// <summary>
		/// Applicability affects only the colour (Gainsboro when not applicable), so only
		/// UpdateForeColor is rerun.
		/// </summary>
		public void OnApplicableChanged(string Tag, bool NewApplicableState)
		{
            foreach (Control c in GetListOfControlsWithTag(_Frm, Tag))
            {
                if (string.Compare((string)c.Tag, Tag) == 0)
                {
                    UpdateForeColor(c, Tag);
                }
            }
		}



		/// <summary>
		/// sender must be a TextBoxParam. ICR parameters reach the editor only when the device
		/// reports AllowIcrEdits; all others go straight to EditParameter, which applies the RO and
		/// link checks.
		/// </summary>
		public void textBox_Click(System.Object sender, System.EventArgs EventArgs)
		{
			bool bit_OK_To_Edit = false;
			string s = (string)((TextBoxParam)sender).Tag;
			if (_Device[s].Access == AccessType.ICR)
			{
				if (_Device.AllowIcrEdits())
				{
					bit_OK_To_Edit = true;
				}
			}
			else
			{
				bit_OK_To_Edit = true;
			}

			if (bit_OK_To_Edit)
			{
				EditParameter(s);
			}
		}

		public void textBox_KeyPress(object sender, KeyPressEventArgs EventArgs)
		{
			// Enter (character 13) opens the editor as a click does, ICR check included. Every other
			// key is marked handled, so the box cannot be typed into directly and all changes go
			// through the dialog.
			if (EventArgs.KeyChar == System.Convert.ToChar(13))
			{
				textBox_Click(sender, System.EventArgs.Empty);
			}
			else
			{
				EventArgs.Handled = true;
			}
		}

		/// <summary>
		/// Both switch handlers read the tag from the sender and share one toggle routine.
		/// </summary>
		public void switchSPST_DoubleClick(object sender, System.EventArgs e)
		{
            SwitchSPST.SwitchSPST ctrl = (SwitchSPST.SwitchSPST)sender;
            string Tag = (string)ctrl.Tag;
            switchSP_DoubleClick(Tag); 
		}

        public void switchSPDT_DoubleClick(object sender, System.EventArgs e)
        {
            SwitchSPDT.SwitchSPDT ctrl = (SwitchSPDT.SwitchSPDT)sender;
            string Tag = (string)ctrl.Tag;
            switchSP_DoubleClick(Tag);
        }

        /// <summary>
        /// Toggles unlinked parameters that are RW, ICR while the device is not running, or RO
        /// while offline; any nonzero value becomes 0 and 0 becomes 1. A parameter with a
        /// back-track link is never toggled here.
        /// </summary>
        private void  switchSP_DoubleClick(string Tag)
		{
			if (_Device[Tag].BackTrackLinkTag == "")
			{
				if ((_Device[Tag].Access == AccessType.RW) || (_Device[Tag].Access == AccessType.ICR && !_Device.IsDeviceRunning()) || (_Device[Tag].Access == AccessType.RW || (_Device[Tag].Access == AccessType.RO && _Device.Online == false)))
				{
					// RO parameters, which reach this point only when the device is offline, are
					// changed with Update; the others go through the Value setter.
					if (_Device[Tag].Access == AccessType.RO)
					{
						if (_Device[Tag].Value == 0)
						{
							_Device[Tag].Update(1);
						}
						else
						{
							_Device[Tag].Update(0);
						}
					}
					else
					{
						if (_Device[Tag].Value == 0)
						{
							_Device[Tag].Value = 1;
						}
						else
						{
							_Device[Tag].Value = 0;
						}
					}
				}
			}
		}

        /// <summary>
        /// Any positive value turns the switch on; zero and negative values turn it off.
        /// </summary>
        public void UpdateSPDTSwitch(SwitchSPDT.SwitchSPDT Switch1, int Value)
        {
            if (Value > 0)
            {
                Switch1.State= true;   
            }
            else
            {
                Switch1.State = false;
            }
        }

        /// <summary>
        /// Same rule as UpdateSPDTSwitch, applied to the single-throw switch.
        /// </summary>
        public void UpdateSPSTSwitch(SwitchSPST.SwitchSPST Switch1, int Value)
        {
            if (Value > 0)
            {
                Switch1.State = true;
            }
            else
            {
                Switch1.State = false;
            }
        }

        /// <summary>
        /// A left-button press on a valid source starts a link drag whose data is the tag string;
        /// DragEnter and DragDrop read it back as DataFormats.Text.
        /// </summary>
        public void control_MouseDown(object sender, MouseEventArgs e)
        {
            Control ctrl = (Control) sender;
            string Tag = (string) ctrl.Tag;
            if (ValidDragDropSource(Tag) && e.Button == MouseButtons.Left)
            {
                ctrl.DoDragDrop(Tag, DragDropEffects.Link);
            }
        }

        /// <summary>
        /// Rejects unknown tags and parameters marked INHIBIT_SRC; the other inhibit states are
        /// judged later in DragDropValidate.
        /// </summary>
        private bool ValidDragDropSource(string SourceTag)
        {
            if (!_Device.IsValidTag(SourceTag))
            {
                return false;
            }

            if (_Device[SourceTag].InhibitSrcDest == InhibitSrcDestType.INHIBIT_SRC)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Classifies a drop of the dragged tag onto TargetTag. After the optional swap,
        /// SourceDestTag is the link parameter whenever either side is one, so one set of rules
        /// covers dragging in both directions.
        /// </summary>
        private LinkType DragDropValidate(string SourceDestTag, string TargetTag)
        {

            // the top tag is the one to set and the bottom one is the one to use as the value.
            // this is the same if this is an input to this device or an output of something else into this device

            // force an input link in the UI to be the same as a link into the device
            if (_Device[TargetTag].Units == UnitsType.DEST_TAG || _Device[TargetTag].Units == UnitsType.SRC_TAG)
            {
                string T = SourceDestTag;
                SourceDestTag = TargetTag;
                TargetTag = T;
            }


            // No link of any kind may be made while an online device is running.
            if (_Device.IsDeviceRunning() && _Device.Online)
            {
                return LinkType.INVALID_LINK;
            }

            if (_Device.IsValidTag(SourceDestTag) == false || (_Device.IsValidTag(TargetTag) == false))
            {
                return LinkType.INVALID_LINK;
            }

            // A parameter dropped onto itself is rejected.
            if (SourceDestTag == TargetTag)
            {
                return LinkType.INVALID_LINK;
            }


            // Parameters - Can't connect Source to Src, Destinations can only connect to Sources.  Sources may 
            // connect to multiple Destinations, Destinations can't connecte to multiple Sources
            if (_Device[SourceDestTag].Units == UnitsType.SRC_TAG | (_Device[SourceDestTag].Units == UnitsType.DEST_TAG))
            {
                // Two link parameters (SRC_TAG or DEST_TAG) can never be joined to each other.
                if (_Device[TargetTag].Units == UnitsType.SRC_TAG | (_Device[TargetTag].Units == UnitsType.DEST_TAG))
                {
                    return LinkType.INVALID_LINK;
                }
            }

            // A DEST_TAG accepts a target that is writable, not ICR, not dest-inhibited and not
            // yet linked, and only while the DEST_TAG's own value is still 0.
            if (_Device[SourceDestTag].Units == UnitsType.DEST_TAG)
            {
                // Inside the Device
                if (_Device[TargetTag].Access == AccessType.RO)
                {
                    return LinkType.INVALID_LINK;
                }
                else if (_Device[TargetTag].Access == AccessType.ICR)
                {
                    return LinkType.INVALID_LINK;
                }
                else if (_Device[TargetTag].InhibitSrcDest == InhibitSrcDestType.INHIBIT_DEST | _Device[TargetTag].InhibitSrcDest == InhibitSrcDestType.INHIBIT_BOTH)
                {
                    return LinkType.INVALID_LINK;
                }
                else if (_Device.GetTargetLink(_Device[TargetTag].RegisterAddress, 0) != "")
                {
                    return LinkType.INVALID_LINK;
                }
                else if (_Device[SourceDestTag].Value != 0)
                {
                    return LinkType.INVALID_LINK;
                }

                return LinkType.INPUT_LINK;

            }

            // A SRC_TAG accepts even an RO target, but not an ICR or source-inhibited one, and
            // likewise only while its own value is 0.
            if (_Device[SourceDestTag].Units == UnitsType.SRC_TAG)
            {
                // Outside the Device
                if (_Device[TargetTag].Access == AccessType.ICR)
                {
                    return LinkType.INVALID_LINK;
                }
                else if (_Device[SourceDestTag].Value != 0)
                {
                    return LinkType.INVALID_LINK;
                }
                else if (_Device[TargetTag].InhibitSrcDest == InhibitSrcDestType.INHIBIT_SRC | _Device[TargetTag].InhibitSrcDest == InhibitSrcDestType.INHIBIT_BOTH)
                {
                    return LinkType.INVALID_LINK;
                }

                return LinkType.OUTPUT_LINK;
            }


            // VALUES
            if (_Device[TargetTag].Access == AccessType.RO)
            {
                // A drop from one plain value onto another becomes an internal link. The target
                // must be writable, not ICR, unlinked and not dest-inhibited, the source must not
                // be src-inhibited, and a free internal link must exist.
                return LinkType.INVALID_LINK;
            }
            else if (_Device[TargetTag].Access == AccessType.ICR)
            {
                return LinkType.INVALID_LINK;
            }
            else if (_Device.GetTargetLink(_Device[TargetTag].RegisterAddress, 0) != "")
            {
                return LinkType.INVALID_LINK;
            }
            else if (_Device[SourceDestTag].InhibitSrcDest == InhibitSrcDestType.INHIBIT_SRC | _Device[SourceDestTag].InhibitSrcDest == InhibitSrcDestType.INHIBIT_BOTH)
            {
                return LinkType.INVALID_LINK;
            }
            else if (_Device[TargetTag].InhibitSrcDest == InhibitSrcDestType.INHIBIT_DEST | _Device[TargetTag].InhibitSrcDest == InhibitSrcDestType.INHIBIT_BOTH)
            {
                return LinkType.INVALID_LINK;
            }
            else if (_Device.GetNextFreeInternalLink() == "")
            {
                return LinkType.INVALID_LINK;
            }

            return LinkType.INTERNAL_LINK;

        }

        /// <summary>
        /// Shows the link effect only when DragDropValidate accepts the pair; when either tag is
        /// invalid, the effect is left unchanged.
        /// </summary>
        public void control_DragEnter(object sender, DragEventArgs e)
        {
            Control ctrl = sender as Control;
            string SourceDestTag = (String)e.Data.GetData(DataFormats.Text);
            string TargetTag = (string)ctrl.Tag;

            if (_Device.IsValidTag(SourceDestTag) == false || (_Device.IsValidTag(TargetTag) == false))
            {
                return;
            }

            if (DragDropValidate(SourceDestTag, TargetTag) != LinkType.INVALID_LINK)
            {
                e.Effect = DragDropEffects.Link;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }

        }

        public void control_GiveFeedback(object sender, GiveFeedbackEventArgs e)
        {
            // Default cursors are switched off so this handler chooses the cursor itself.
            e.UseDefaultCursors = false;

            try
            {
                if ((e.Effect & DragDropEffects.Link) == DragDropEffects.Link)
                {
                    // LinkCursor is read from the resource bytes once, at the first link feedback.
                    if (_LinkCursor == null)
                        _LinkCursor = new Cursor(new MemoryStream(Resources.LinkCursor));
                    Cursor.Current = _LinkCursor;
                }
                else if ((e.Effect & DragDropEffects.None) == 0)
                {
                    Cursor.Current = Cursors.No;
                }
                else
                {
                    Cursor.Current = Cursors.Default;
                }
            }
            catch (Exception exp)
            {
                // Any failure, such as building the cursor from the resource bytes, is shown in a
                // message box instead of propagating.
                System.Windows.Forms.MessageBox.Show(exp.Message);
            }
        }

        /// <summary>
        /// Repeats the validation done in DragEnter, then makes the link purely by writing register
        /// addresses into parameter values.
        /// </summary>
        public void control_DragDrop(object sender, DragEventArgs e)
        {
            Control ctrl = sender as Control;
            string SourceDestTag = (string)e.Data.GetData(DataFormats.Text);
            string TargetTag = (string)ctrl.Tag;

            if (_Device.IsValidTag(SourceDestTag) == false || (_Device.IsValidTag(TargetTag) == false))
            {
                return;
            }

            LinkType LinkType = DragDropValidate(SourceDestTag, TargetTag);

            // For input and output links, the link parameter receives the other parameter's
            // register address, whichever side it was dragged from. For example, dropping a value
            // at address 1200 onto a DEST_TAG sets the DEST_TAG's value to 1200.
            if (LinkType == LinkType.INPUT_LINK)
            {
                if (_Device[SourceDestTag].Units == UnitsType.DEST_TAG)
                {
                    _Device[SourceDestTag].Value = _Device[TargetTag].RegisterAddress;
                }
                else
                {
                    _Device[TargetTag].Value = _Device[SourceDestTag].RegisterAddress;
                }
            }
            else if (LinkType == LinkType.OUTPUT_LINK)
            {
                if (_Device[SourceDestTag].Units == UnitsType.SRC_TAG)
                {
                    _Device[SourceDestTag].Value = _Device[TargetTag].RegisterAddress;
                }
                else
                {
                    _Device[TargetTag].Value = _Device[SourceDestTag].RegisterAddress;
                }
            }
            else if (LinkType == LinkType.INTERNAL_LINK)
            {
                // Takes the next free Q register, which stores the source address; the register
                // right after it stores the target address. For example, a free pair at 300 and
                // 301 gets the source in 300 and the target in 301.
                string Q_Tag = _Device.GetNextFreeInternalLink();

                if (Q_Tag != "")
                {
                    _Device[Q_Tag].Value = _Device[SourceDestTag].RegisterAddress;
                    string IL_Tag = _Device.CalculateTag(_Device[Q_Tag].RegisterAddress + 1);
                    _Device[IL_Tag].Value = _Device[TargetTag].RegisterAddress;
                }
            }
        }

        /// <summary>
        /// Enables the two menu items by position. RO parameters and unknown tags disable both.
        /// Otherwise the second item is enabled only when a link exists (a link parameter with a
        /// nonzero value, or a register with a target link), and the first item also needs
        /// AllowIcrEdits.
        /// </summary>
        public void contextMenuStrip1_Opening(object sender, CancelEventArgs e, ToolStripMenuItem toolstrip)
        {
            ContextMenuStrip cms = (ContextMenuStrip)sender;
            string Tag = (string) cms.SourceControl.Tag;

            if (_Device.IsValidTag(Tag))
            {
                if (_Device[Tag].Access == AccessType.RO)
                {
                    cms.Items[0].Enabled = false;
                    cms.Items[1].Enabled = false;
                }
                else if (_Device[Tag].Units == UnitsType.DEST_TAG | _Device[Tag].Units == UnitsType.SRC_TAG)
                {
                    if (_Device[Tag].Value != 0)
                    {
                        if (_Device.AllowIcrEdits() == false)
                        {
                            cms.Items[0].Enabled = false;
                        }
                        else
                        {
                            cms.Items[0].Enabled = true;
                        }
                        cms.Items[1].Enabled = true;
                    }
                    else
                    {
                        if (_Device.GetTargetLink(_Device[Tag].RegisterAddress, 0) == "")
                        {
                            cms.Items[0].Enabled = false;
                            cms.Items[1].Enabled = false;
                        }
                        else
                        {
                            if (_Device.AllowIcrEdits() == false)
                            {
                                cms.Items[0].Enabled = false;
                            }
                            else
                            {
                                cms.Items[0].Enabled = true;
                            }
                            cms.Items[1].Enabled = true;
                        }
                                        
                    }
                } 
                else
                {
                    if (_Device.GetTargetLink(_Device[Tag].RegisterAddress, 0) == "")
                    {
                        cms.Items[0].Enabled = false;
                        cms.Items[1].Enabled = false;
                    }
                    else
                    {
                        if (_Device.AllowIcrEdits() == false)
                        {
                            cms.Items[0].Enabled = false;
                        }
                        else
                        {
                            cms.Items[0].Enabled = true;
                        }
                        cms.Items[1].Enabled = true;
                    }
                }
            }
            else
            {
                cms.Items[0].Enabled = false;
                cms.Items[1].Enabled = false;
            }
        }

        public void removeLinkToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The tag comes from the control the context menu was opened on and is passed to
            // RemoveLink as it is.
            string Tag = (string)((ContextMenuStrip)((ToolStripMenuItem)sender).Owner).SourceControl.Tag;

            _Device.RemoveLink(Tag);
        }

        public void openLinkSourceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the form for the parameter that drives this one or, for a link parameter, for
            // the parameter its value points at.
            string Tag = (string)((ContextMenuStrip)((ToolStripMenuItem)sender).Owner).SourceControl.Tag;

            if (_Device.IsValidTag(Tag))
            {
                string BackTrackLinkTag = _Device[Tag].BackTrackLinkTag;

                if (_Device[Tag].Units == UnitsType.DEST_TAG | (_Device[Tag].Units == UnitsType.SRC_TAG))
                {
                    // A link parameter with a nonzero value names its partner directly by register
                    // address.
                    if (_Device[Tag].Value != 0)
                    {
                        int SrcAddress = _Device[Tag].Value;
                        string SrcTag = _Device.CalculateTag(SrcAddress);
                        ((MDIFormMain)_Frm.MdiParent).OpenAppropriateDeviceForm(SrcTag);
                    }
                    else
                    {
                        // Otherwise the back-track link is followed, using the same Q-group
                        // redirect as the tooltip: the register below the Q destination holds the
                        // real source address.
                        if (_Device[BackTrackLinkTag].GroupBlock.Substring(0, 1) == "Q")
                        {
                            // this is an internal link, need to do the Double Lookup Redirect
                            int QDestAddress = _Device.CalculateRegisterAddress(BackTrackLinkTag);
                            string IntLinkTag = _Device.CalculateTag(QDestAddress - 1);

                            int IntSrcAddress = _Device[IntLinkTag].Value;
                            string IntSrcTag = _Device.CalculateTag(IntSrcAddress);

                            ((MDIFormMain)_Frm.MdiParent).OpenAppropriateDeviceForm(IntSrcTag);

                        }
                        else if (BackTrackLinkTag != "")
                        {
                            ((MDIFormMain)_Frm.MdiParent).OpenAppropriateDeviceForm(BackTrackLinkTag);
                        }
                    }
                }
                else
                {
                    // open it in a new window

                    if (_Device[BackTrackLinkTag].GroupBlock.Substring(0, 1) == "Q")
                    {
                        // this is an internal link, need to do the Double Lookup Redirect
                        int QDestAddress = _Device.CalculateRegisterAddress(BackTrackLinkTag);
                        string IntLinkTag = _Device.CalculateTag(QDestAddress - 1);

                        int IntSrcAddress = _Device[IntLinkTag].Value;
                        string IntSrcTag = _Device.CalculateTag(IntSrcAddress);

                        ((MDIFormMain)_Frm.MdiParent).OpenAppropriateDeviceForm(IntSrcTag);

                    }
                    else if (BackTrackLinkTag != "")
                    {
                        ((MDIFormMain)_Frm.MdiParent).OpenAppropriateDeviceForm(BackTrackLinkTag);
                    }
                }
            }
        }

        /// <summary>
        /// Shows the parameter whose register address is stored in SrcDestTag's value, and retags
        /// the label and text box so that later refreshes by tag reach them. When the address maps
        /// to no valid tag, both controls are hidden and their tags cleared.
        /// </summary>
        public void UpdateTargetProperties(string SrcDestTag, Label lblTarget, TextBox tbTarget)
        {

            int TargetAddress = _Device[SrcDestTag].Value;
            string TargetTag = _Device.CalculateTag(TargetAddress);


            if (_Device.IsValidTag(TargetTag))
            {

                lblTarget.Text = _Device[TargetTag].Tag + " " + _Device[TargetTag].FullName;
                lblTarget.Tag = _Device[TargetTag].Tag;
                tbTarget.Tag = _Device[TargetTag].Tag;
                
                lblTarget.Visible = true ;
                tbTarget.Visible= true ;

                UpdateForeColor(lblTarget, TargetTag);
                UpdateForeColor(tbTarget, TargetTag);
                UpdateToolTipText(lblTarget, TargetTag);
                UpdateToolTipText(tbTarget, TargetTag);
                UpdateTextBoxContents(tbTarget, TargetTag);

            }
            else
            {
                lblTarget.Tag = "";
                tbTarget.Tag = "";

                lblTarget.Visible = false ;
                tbTarget.Visible = false; 
            }

        }

        /// <summary>
        /// Creates a label and text box pair for a numeric tag; for example, 42 becomes tag "00042"
        /// and label "(042) name". The label sits 3 pixels lower than the box and ends 5 pixels to
        /// its left. Location is a struct copy, so the caller gets the next position back: Y plus
        /// box height plus YOffset, for example 10 + 20 + 6 = 36.
        /// </summary>
        public System.Drawing.Point AddParamToForm(Form frm, int Tag, System.Drawing.Point Location, int YOffset)
        {
            TextBoxParam tb = new TextBoxParam();
            LabelParam lbl = new LabelParam();
            string TagStr = Tag.ToString("00000");
            lbl.Tag = TagStr;
            tb.Tag = TagStr;
            lbl.AutoSize = true;
            lbl.Text = "(" + Tag.ToString("000") + ") " + _Device[TagStr].FullName;
            
            frm.Controls.Add(lbl);
            frm.Controls.Add(tb);

            tb.Location = Location;

            lbl.Top = tb.Top + 3;
            lbl.Left = tb.Left - lbl.Width - 5;                


            // Only the label takes the drag handlers, so it is both drag source and drop target;
            // the text box gets the editing handlers.
            lbl.DragEnter += control_DragEnter;
            lbl.DragDrop += control_DragDrop;
            lbl.GiveFeedback += control_GiveFeedback;
            lbl.MouseDown += control_MouseDown;

            tb.Click += textBox_Click;
            tb.KeyPress += textBox_KeyPress;

            // Adjust the Y-Index
            Location.Y = Location.Y + tb.Height + YOffset;
            return Location;
        }


		//Get the leftmost x-location of the controls on the form
		public int GetLeftMostControlPositionOnForm(Form frm)
		{
			// Starts at the first control's X, so a form with no controls returns 0.
			int LeftMost = frm.Controls.Count > 0 ? frm.Controls[0].Left : 0;
			// Only direct children of the form are compared; controls nested inside containers are
			// not.
			foreach (Control control in frm.Controls)
			{
				if (control.Left < LeftMost)
				{
					LeftMost = control.Left;
				}
			}
			return LeftMost;
		}

		//Get the rightmost x-location of the controls on the form
		public int GetRightMostControlPositionOnForm(Form frm)
		{
			// Returns the largest right edge (Left plus Width) among the form's direct children,
			// or 0 when the form has none.
			int RightMost = 0;
			foreach (Control control in frm.Controls)
			{
				if (control.Left + control.Width > RightMost)
				{
					RightMost = control.Left + control.Width;
				}
			}
			return RightMost;
		}


        /// <summary>
        /// Used by AddNewLinesForTooltip both as the limit below which no wrapping happens and as
        /// the count after which the next whitespace breaks the line.
        /// </summary>
        const int maximumSingleLineTooltipLength = 60;

    }
}
