/*
 * Rule action that forces mail into one format, plain text by default, and keeps a font object for
 * HTML output; both values go through the data contract, while the dirty indicator does not. Each
 * setter stores the value first and then raises the dirty flag if an indicator is attached, and
 * the description text follows the chosen format.
 */
using System;
using System.Runtime.Serialization;

using ER.Shared.Settings.Common;
using ER.Shared.Settings.Properties;

namespace ER.Shared.Settings.Actions
{
	[DataContract(Namespace = "http://www.rules-schema.example")]
	public class ActionForceEmailFormat : IRuleActionDesc, IDirtyIndicatorHost
	{
		/// <summary>
		/// Null until assigned; nothing in this class sets a default font.
		/// </summary>
		private Font m_targetHtmlFont;
		[NonSerialized]
		protected CDirtyIndicator m_dirtyIndicator = new CDirtyIndicator();
		private string m_strID = Guid.NewGuid().ToString();
		private EnumMailFormat m_targetFormat = EnumMailFormat.PlainText;

		public ActionForceEmailFormat()
		{
		}

		[DataMember]
		public EnumMailFormat TargetFormat
		{
			get { return m_targetFormat; }
			set
			{
				m_targetFormat = value;
				if (m_dirtyIndicator != null)
					m_dirtyIndicator.IsDirty = true;
			}
		}

		[DataMember]
		public Font TargetHtmlFont
		{
			get { return m_targetHtmlFont; }
			set
			{
				m_targetHtmlFont = value;
				if (m_dirtyIndicator != null)
					m_dirtyIndicator.IsDirty = true;
			}
		}

		#region IRuleActionDesc Members

		public string DisplayName
		{
			get { return Resources.IDS_ACTION_NAME_FORCE_EMAIL_FORMAT; }
		}

		[DataMember]
		public string ID
		{
			get { return m_strID; }
			set { m_strID = value; }
		}

		public CDescription Description
		{
			get
			{
				var descriptionResult = new CDescription();

				// PlainText yields three parts reading "Convert HTML e-mails to pure text format."
				// with "pure text" linking back to this action; Html reads the same with "HTML" as
				// the link; any other value leaves the description empty.
				switch (m_targetFormat)
				{
					case EnumMailFormat.PlainText:
						descriptionResult.Add(new CDescriptionPartText("Convert HTML e-mails to "));
						descriptionResult.Add(new CDescriptionPartLink("pure text", this));
						descriptionResult.Add(new CDescriptionPartText(" format."));
						break;
					case EnumMailFormat.Html:
						descriptionResult.Add(new CDescriptionPartText("Convert Plain text e-mails to "));
						descriptionResult.Add(new CDescriptionPartLink("HTML", this));
						descriptionResult.Add(new CDescriptionPartText(" format."));
						break;
				}

				return descriptionResult;
			}
		}

		public void SetNewIDAfterClone(string newID)
		{
		    m_strID = newID;
		}

		#endregion

		#region IDirtyIndicatorHost Members

		public CDirtyIndicator DirtyIndicator
		{
			get { return m_dirtyIndicator; }
			set { m_dirtyIndicator = value; }
		}

		#endregion
	}

	/// <summary>
	/// Serializable pair of font family name and size; neither value is checked, so a null name or
	/// any float size is stored as given.
	/// </summary>
	[DataContract(Namespace = "http://www.rules-schema.example")]
	public class Font
	{
		private string m_strFamilyName;
		private float m_fSize;

		public Font(string familyName, float size)
		{
			m_strFamilyName = familyName;
			m_fSize = size;
		}

		[DataMember]
		public string FamilyName
		{
			get { return m_strFamilyName; }
			set { m_strFamilyName = value; }
		}

		[DataMember]
		public float Size
		{
			get { return m_fSize; }
			set { m_fSize = value; }
		}
	}
}
