// Stand-in for the host program's AppKit Dialog: a property page whose controls named
// sync_<a>_<B> are bound to the property path <a>/<B> of the dialog's property bag.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TELTATRO.CoreKit;

namespace TELTATRO.AppKit
{
	public class Dialog : Form
	{
		private readonly Dictionary<Control, PropertyPath> mBound = new Dictionary<Control, PropertyPath>();
		private readonly Dictionary<Control, object> mDefaults = new Dictionary<Control, object>();
		private int mOwnChange;
		private int mDepth;
		private bool mLoaded;
		private bool mVisible;
		private bool mInUpdate;

		public Dialog()
		{
			UA = new UA(this);
		}

		public UA UA { get; }

		public PropertiesDialog RootDialog { get; internal set; }

		public PropertiesDialog PropertiesDialog
		{
			get { return RootDialog; }
		}

		public string HelpSystemCSHID { get; set; }

		public bool AutoMinimumSize { get; set; }

		public Editor FindCallerEditor()
		{
			return RootDialog?.FindCallerEditor();
		}

		#region The host's calls

		internal void Open(PropertiesEditor editor)
		{
			Bind(this);
			PropertiesDialog.PropertyBag.Load(editor, mBound.Values);
			InitLocalizedStrings();
			OnDialogInit(EventArgs.Empty);
			Show();
			OnDialogVisible(EventArgs.Empty);
			mVisible = true;
			UpdateUI();
		}

		internal bool ValidateInput()
		{
			var e = new CancelEventArgs();
			OnValidateInput(e);
			return !e.Cancel;
		}

		internal void AcceptInput()
		{
			OnAcceptInput(EventArgs.Empty);
		}

		private void Bind(Control parent)
		{
			foreach (Control c in parent.Controls)
			{
				if (c.Name.StartsWith("sync_"))
				{
					mBound[c] = PropertyBag.ToPath(c.Name.Substring(5));
				}
				Bind(c);
			}
		}

		private void Hook(Control parent)
		{
			foreach (Control c in parent.Controls)
			{
				if (c is CheckBox)
				{
					// A check box toggles (and so stores its value) before its Click is raised.
					((CheckBox)c).CheckedChanged += (s, e) => Changed(c, () => Store(c));
					c.Click += (s, e) => Changed(c, () => OnControlClicked(c));
				}
				else if (c is ButtonBase)
				{
					c.Click += (s, e) => Changed(c, () => OnControlClicked(c));
				}
				else if (c is ComboBox combo)
				{
					combo.SelectedIndexChanged += (s, e) => Changed(c, () => { Store(c); OnSelectedIndexChanged(c); });
					if (combo.DropDownStyle != ComboBoxStyle.DropDownList)
					{
						combo.TextChanged += (s, e) => Changed(c, () => { Store(c); OnValueChanged(c); });
					}
				}
				else if (c is TextBoxBase && mBound.ContainsKey(c))
				{
					c.TextChanged += (s, e) => Changed(c, () => { Store(c); OnValueChanged(c); });
				}
				Hook(c);
			}
		}

		/// <summary>
		/// Runs a change's handlers unless the dialog made the change itself, then updates the UI
		/// once the outermost change is done.
		/// </summary>
		private void Changed(Control c, Action handlers)
		{
			if (mOwnChange > 0)
			{
				return;
			}
			mDepth++;
			try
			{
				handlers();
			}
			finally
			{
				mDepth--;
			}
			if (mDepth == 0 && mVisible)
			{
				UpdateUI(c);
			}
		}

		private void Store(Control c)
		{
			if (mBound.ContainsKey(c))
			{
				RunOperation(c);
			}
		}

		#endregion

		#region Virtuals

		public virtual void InitLocalizedStrings()
		{
		}

		/// <summary>Loads the bag (or the defaults) into the bound controls.</summary>
		protected virtual void OnDialogInit(EventArgs e)
		{
			foreach (KeyValuePair<Control, PropertyPath> bound in mBound)
			{
				object value = PropertiesDialog.PropertyBag[bound.Value];
				if (value == null && mDefaults.TryGetValue(bound.Key, out value))
				{
					PropertiesDialog.PropertyBag[bound.Value] = value;
				}
				if (value != null)
				{
					SetControl(bound.Key, value);
				}
			}
			Hook(this);
			mLoaded = true;
		}

		protected virtual void OnDialogVisible(EventArgs e)
		{
		}

		protected virtual void OnUpdateUI(Control c)
		{
		}

		protected virtual void OnSelectedIndexChanged(Control c)
		{
			OnValueChanged(c);
		}

		protected virtual void OnValueChanged(Control c)
		{
			Store(c);
		}

		protected virtual bool OnControlClicked(Control c)
		{
			return false;
		}

		/// <summary>Applies validate=nonempty-path in the Tag of each visible bound control.</summary>
		protected virtual void OnValidateInput(CancelEventArgs e)
		{
			foreach (Control c in mBound.Keys)
			{
				string tag = c.Tag as string;
				if (c.Visible && tag != null && tag.Split(';').Contains("validate=nonempty-path")
					&& !ValidateNonEmpty(c, mBound[c].TryGetAt(1)))
				{
					e.Cancel = true;
					return;
				}
			}
		}

		protected virtual void OnAcceptInput(EventArgs e)
		{
		}

		#endregion

		#region Controls and values

		public void UpdateUI(Control c = null)
		{
			if (mInUpdate)
			{
				return;
			}
			mInUpdate = true;
			try
			{
				OnUpdateUI(c);
			}
			finally
			{
				mInUpdate = false;
			}
		}

		/// <summary>A check box's state, a list's selected key, or the control's text.</summary>
		public object GetControl(Control c)
		{
			if (c is CheckBox box)
			{
				return box.Checked;
			}
			DialogItem item = (c as ComboBox)?.SelectedItem as DialogItem;
			return (item != null && item.Label == c.Text) ? item.Key : c.Text;
		}

		public string GetControlString(Control c)
		{
			return GetControl(c)?.ToString();
		}

		/// <summary>
		/// Shows value in c, as the dialog's own change: no handler runs. Once the dialog has
		/// loaded, the value is stored too.
		/// </summary>
		public void SetControl(Control c, object value)
		{
			mOwnChange++;
			try
			{
				if (c is CheckBox box)
				{
					box.Checked = value is bool b ? b : bool.Parse(value.ToString());
				}
				else if (c is ComboBox combo && (combo.Items.Count > 0 || combo.DropDownStyle == ComboBoxStyle.DropDownList))
				{
					DialogItem item = FindItem(c, value.ToString());
					if (item == null)
					{
						item = new DialogItem(value.ToString(), value.ToString());
						combo.Items.Add(item);
					}
					combo.SelectedItem = item;
				}
				else
				{
					c.Text = value.ToString();
				}
			}
			finally
			{
				mOwnChange--;
			}
			if (mLoaded)
			{
				RunOperation(c);
			}
		}

		public void SetDefaultValue(Control c, object value)
		{
			mDefaults[c] = value;
		}

		/// <summary>Stores the control's value in the property bag.</summary>
		public void RunOperation(Control c)
		{
			RunOperation(c, GetControl(c));
		}

		public void RunOperation(Control c, object value)
		{
			if (mBound.TryGetValue(c, out PropertyPath path))
			{
				PropertiesDialog.PropertyBag[path] = value;
			}
		}

		public void AddList(Control c, string key, string label)
		{
			((ComboBox)c).Items.Add(new DialogItem(key, label));
		}

		public void AddList(Control c, string key)
		{
			AddList(c, key, key);
		}

		public void ClearList(Control c)
		{
			mOwnChange++;
			((ComboBox)c).Items.Clear();
			mOwnChange--;
		}

		public DialogItem FindItem(Control c, string key)
		{
			return ((ComboBox)c).Items.OfType<DialogItem>().FirstOrDefault(item => item.Key == key);
		}

		public QuickHelpButton CreateQuickHelpButton(Control c, AnchorStyles anchor, object topic, QuickHelpIcon icon)
		{
			var button = new QuickHelpButton { Text = "?", Size = new System.Drawing.Size(24, c.Height), Anchor = anchor };
			button.Location = new System.Drawing.Point(c.Right + 4, c.Top);
			c.Parent.Controls.Add(button);
			return button;
		}

		#endregion

		#region Validation

		public bool ValidateNumber(Control c, string name, bool allowEmpty)
		{
			string text = c.Text.Trim();
			return ((allowEmpty && text.Length == 0) || int.TryParse(text, out _))
				|| Refuse(c, string.Format("{0} must be a number.", name));
		}

		public bool ValidateExistingFile(Control c, bool allowEmpty, string name)
		{
			string text = c.Text.Trim();
			return ((allowEmpty && text.Length == 0) || (text.Length > 0 && File.Exists(text)))
				|| Refuse(c, string.Format("The {0} \"{1}\" does not exist.", name, text));
		}

		public bool ValidateNonEmpty(Control c, string name)
		{
			return c.Text.Trim().Length > 0 || Refuse(c, string.Format("{0} must not be empty.", name));
		}

		private bool Refuse(Control c, string message)
		{
			UA.Format(message);
			UA.ReportException();
			c.Select();
			return false;
		}

		#endregion
	}
}
