/*
 * Provides a base Windows Forms control for widgets that saves and restores its own public
 * read/write properties as XML bytes through reflection, and helpers that store options under a
 * key tied to this widget instance. Serialize and Deserialize walk the same property list and
 * apply the same filter: a SerializeByDefaultWidget attribute on the class sets the default, and a
 * SerializeByDefaultProperty attribute on a property overrides it. Subclasses override
 * BeginLoadData and call DataLoadFinished when loading ends, which copies Title into an enclosing
 * WidgetContainer's title label. Each option helper builds a new WidgetOptionsAPI from
 * OptionsPrefix, so PageWidgetId has to be set before options are read or written.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using System.Reflection;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace TELRANIX
{
	public class Widget : UserControl
	{
		/// <summary>
		/// Instance id that feeds OptionsPrefix; it is kept out of the XML by the attribute on
		/// PageWidgetId.
		/// </summary>
		private int pageWidgetId;

		public Widget()
		{
		}

		/// <summary>
		/// Because of this attribute, Serialize never writes the id and Deserialize never
		/// overwrites it, even when the class default is on.
		/// </summary>
		[SerializeByDefaultProperty(false)]
		public int PageWidgetId
		{
			get { return pageWidgetId; }
			set { pageWidgetId = value; }
		}

		/// <summary>
		/// The base class shows no dialog and reports false.
		/// </summary>
		public virtual bool DoConfigDialog()
		{
			return false;
		}

		// Subclasses that override this need to
		// call the parent's DataLoadFinished() after
		// all asynchronous data load is done.
		// (see base class for implementation of DataLoadFinished())
		public virtual void BeginLoadData()
		{
		}

		/// <summary>
		/// The title is set only when the grandparent control is a WidgetContainer; a widget placed
		/// directly in the container, or not yet parented, is left untouched.
		/// </summary>
		public virtual void DataLoadFinished()
		{
			if (this.Parent != null &&
				this.Parent.Parent != null &&
				this.Parent.Parent is WidgetContainer)
				(this.Parent.Parent as WidgetContainer).TitleLabel.Text = Title;
		}

		[SerializeByDefaultProperty(false)]
		public virtual string Title
		{
			get
			{
				// A null name from WidgetManager becomes an empty string, so DataLoadFinished
				// never assigns null to the label.
				string widgetName = WidgetManager.GetWidgetName(GetType());
				return (widgetName == null) ? "" : widgetName;
			}
		}

		public virtual string MinimiumAPIVersion
		{
			get { return "7.9.0.0"; }
		}

		/// <summary>
		/// The base class offers no buttons: for any index it nulls every out value and returns
		/// false.
		/// </summary>
		public virtual bool GetButtonInfo(int index, out Image img, out string strname, out EventHandler click, out ContextMenuStrip ContextMenu)
		{
			index = -1;
			img = null;
			strname = null;
			click = null;
			ContextMenu = null;

			return false;
		}

		public virtual byte[] Serialize()
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml("<widget version='1'></widget>");
			XmlNode widgetNode = doc.DocumentElement;

			// Without a SerializeByDefaultWidget attribute on the class, every eligible property
			// is written.
			bool defaultMode = true;

			// Check if must serialize by default
			foreach (object CustomAttr in GetType().GetCustomAttributes(false))
			{
				if (CustomAttr is SerializeByDefaultWidget)
				{
					defaultMode = (CustomAttr as SerializeByDefaultWidget).SerializeByDefault;
					break;
				}
			}

			// Iterate through properties looking for candidates for serialization
			foreach (PropertyInfo prop in GetType().GetProperties())
			{
				// GetProperties returns the public properties, including those inherited from
				// UserControl such as Font, BackColor and Text, so these are written too unless an
				// attribute turns them off. Get-only properties such as Title are skipped.
				if (prop.CanRead && prop.CanWrite)
				{
					// Check if must serialize by default
					bool subDefaultMode = defaultMode;
					foreach (object CustomAttr in prop.GetCustomAttributes(false))
					{
						if (CustomAttr is SerializeByDefaultProperty)
						{
							// The property attribute wins over the class default; for example, a
							// class marked false with a property marked true still writes that
							// property.
							subDefaultMode = (CustomAttr as SerializeByDefaultProperty).SerializeByDefault;
							break;
						}
					}

					if (!subDefaultMode)
						continue;

					// A null value matches none of the type tests below, so no element is written
					// and Deserialize later leaves that property unchanged.
					object propValue = prop.GetValue(this, null);

					if (propValue is string ||
						propValue is int ||
						propValue is double ||
						propValue is float ||
						propValue is decimal ||
						propValue is byte)
					{
						XmlElement propNode = doc.CreateElement(prop.Name);
						widgetNode.AppendChild(propNode);
						// Numbers are formatted with the current culture here and parsed with the
						// current culture in Deserialize.
						propNode.InnerText = propValue.ToString();
					}
					else if (propValue is Color)
					{
						// A colour is kept only as its four 0–255 channels, and Deserialize
						// rebuilds it with Color.FromArgb.
						Color clr = (Color)propValue;
						XmlElement propNode = doc.CreateElement(prop.Name);
						propNode.SetAttribute("Red", clr.R.ToString());
						propNode.SetAttribute("Green", clr.G.ToString());
						propNode.SetAttribute("Blue", clr.B.ToString());
						propNode.SetAttribute("Alpha", clr.A.ToString());
						widgetNode.AppendChild(propNode);
					}
					else if (propValue is bool)
					{
						bool b = (bool)propValue;
						XmlElement propNode = doc.CreateElement(prop.Name);
						widgetNode.AppendChild(propNode);
						propNode.InnerText = b.ToString();
					}
					else if (propValue is Image)
					{
						Image img = propValue as Image;
						if (img != null)
						{
							using (MemoryStream stm = new MemoryStream())
							{
								img.Save(stm, System.Drawing.Imaging.ImageFormat.Png);
								byte[] bytes = stm.GetBuffer();
								StringBuilder builder = new StringBuilder();
								// Each byte becomes two uppercase hex digits (0x89 becomes "89"),
								// so the text is twice as long as the byte array. Deserialize
								// reverses this.
								foreach (byte b in bytes)
									builder.Append(string.Format("{0:X2}", b));

								XmlElement propNode = doc.CreateElement(prop.Name);
								propNode.InnerText = builder.ToString();
								widgetNode.AppendChild(propNode);
							}
						}
					}
					else if (propValue is Font)
					{
						Font fnt = propValue as Font;
						XmlElement propNode = doc.CreateElement(prop.Name);
						propNode.SetAttribute("FontFace", fnt.Name);
						propNode.SetAttribute("FontSize", fnt.Size.ToString());
						// The style is stored as the integer of its flags; for example,
						// Bold|Italic is written as 3.
						propNode.SetAttribute("FontStyle", ((int)fnt.Style).ToString());
						widgetNode.AppendChild(propNode);
					}
					else if (propValue is Enum)
					{
						// Enums are written as their numeric value, and Deserialize reads them
						// back with int.Parse.
						XmlElement propNode = doc.CreateElement(prop.Name);
						propNode.InnerText = ((int)propValue).ToString();
						widgetNode.AppendChild(propNode);
					}
					else if (propValue is int[])
					{
						XmlElement propNode = doc.CreateElement(prop.Name);
						widgetNode.AppendChild(propNode);
						int[] ar = propValue as int[];
						// Each item goes into its own IntArrayValue child element. An empty array
						// leaves an empty element, which reads back as an empty array.
						foreach (int ind in ar)
						{
							XmlElement propNode2 = doc.CreateElement("IntArrayValue");
							propNode2.InnerText = ind.ToString();
							propNode.AppendChild(propNode2);
						}
					}
					else if (propValue is string[])
					{
						XmlElement propNode = doc.CreateElement(prop.Name);
						widgetNode.AppendChild(propNode);
						string[] ar = propValue as string[];
						foreach (string str in ar)
						{
							XmlElement propNode2 = doc.CreateElement("StrArrayValue");
							propNode2.InnerText = str;
							propNode.AppendChild(propNode2);
						}
					}
				}
			}

			using (MemoryStream stm = new MemoryStream())
			{
				doc.Save(stm);
				// ToArray copies only the bytes that were written, not the stream's spare
				// capacity.
				return stm.ToArray();
			}
		}

		public virtual bool Deserialize(byte[] serializationInfo)
		{
			using (MemoryStream stm = new MemoryStream(serializationInfo))
			{
				XmlDocument doc = new XmlDocument();
				// With no resolver, external DTDs and entities referenced by the input are not
				// fetched while loading.
				doc.XmlResolver = null;
				try
				{
					doc.Load(stm);
				}
				catch (XmlException)
				{
					// Only malformed XML is reported as false, and it happens before any property
					// changes. A FormatException from a Parse call below is not caught, and any
					// properties set before it keep their new values.
					return false;
				}

				bool defaultMode = true;
				foreach (object CustomAttr in GetType().GetCustomAttributes(false))
				{
					if (CustomAttr is SerializeByDefaultWidget)
					{
						defaultMode = (CustomAttr as SerializeByDefaultWidget).SerializeByDefault;
						break;
					}
				}

				// The root element's name and its version attribute are not checked; only the
				// root's children are read.
				XmlNode widgetNode = doc.DocumentElement;
				foreach (PropertyInfo prop in GetType().GetProperties())
				{
					if (prop.CanRead && prop.CanWrite)
					{
						// Check if must serialize by default
						bool subDefaultMode = defaultMode;
						foreach (object CustomAttr in prop.GetCustomAttributes(false))
						{
							if (CustomAttr is SerializeByDefaultProperty)
							{
								subDefaultMode = (CustomAttr as SerializeByDefaultProperty).SerializeByDefault;
								break;
							}
						}

						if (!subDefaultMode)
							continue;

						// The property name is used as an XPath for matching child elements. A
						// property with no element keeps its current value.
						foreach (XmlNode propNode in widgetNode.SelectNodes(prop.Name))
						{
							// Matching here uses the declared property type, while Serialize
							// tested the runtime value. A property declared as Bitmap is therefore
							// written (its value is an Image) but not matched by any branch here.
							Type propType = prop.PropertyType;

							if (propType.IsEnum)
								prop.SetValue(this, int.Parse(propNode.InnerText), null);
							else if (propType.Equals(typeof(string)))
								prop.SetValue(this, propNode.InnerText, null);
							else if (propType.Equals(typeof(int)))
								prop.SetValue(this, int.Parse(propNode.InnerText), null);
							else if (propType.Equals(typeof(double)))
								prop.SetValue(this, double.Parse(propNode.InnerText), null);
							else if (propType.Equals(typeof(bool)))
								prop.SetValue(this, bool.Parse(propNode.InnerText), null);
							else if (propType.Equals(typeof(float)))
								prop.SetValue(this, float.Parse(propNode.InnerText), null);
							else if (propType.Equals(typeof(decimal)))
								prop.SetValue(this, decimal.Parse(propNode.InnerText), null);
							else if (propType.Equals(typeof(byte)))
								prop.SetValue(this, byte.Parse(propNode.InnerText), null);
							else if (propType.Equals(typeof(Color)))
							{
								// All four channel attributes must be present; a missing one makes
								// the indexer return null and the .Value access throw.
								byte red = byte.Parse(propNode.Attributes["Red"].Value);
								byte green = byte.Parse(propNode.Attributes["Green"].Value);
								byte blue = byte.Parse(propNode.Attributes["Blue"].Value);
								byte alpha = byte.Parse(propNode.Attributes["Alpha"].Value);
								prop.SetValue(this, Color.FromArgb(alpha, red, green, blue), null);
							}
							else if (propType.Equals(typeof(Font)))
							{
								// FontFace, FontSize and FontStyle must all be present, matching
								// what Serialize writes.
								string name = propNode.Attributes["FontFace"].Value;
								float size = float.Parse(propNode.Attributes["FontSize"].Value);
								FontStyle style = (FontStyle)int.Parse(propNode.Attributes["FontStyle"].Value);
								prop.SetValue(this, new System.Drawing.Font(name, size, style), null);
							}
							else if (propType.Equals(typeof(Image)))
							{
								string strImg = propNode.InnerText;
								if (!string.IsNullOrEmpty(strImg))
								{
									// Each pair of hex digits gives one byte, so an odd final
									// digit is dropped; for example, "89504E" gives 3 bytes.
									byte[] bytes = new byte[strImg.Length / 2];
									for (int i = 0; i < bytes.Length; i++)
										bytes[i] = byte.Parse(strImg.Substring(i * 2, 2), System.Globalization.NumberStyles.HexNumber);
									// The image reads from this stream for its whole lifetime, so it stays open.
									MemoryStream stm2 = new MemoryStream(bytes);
									Image img = System.Drawing.Image.FromStream(stm2);
									prop.SetValue(this, img, null);
								}
							}
							else if (propType.Equals(typeof(int[])))
							{
								// Only IntArrayValue children are read; any other children are
								// ignored.
								List<int> list = new List<int>();
								foreach (XmlNode node in propNode.SelectNodes("IntArrayValue"))
									list.Add(int.Parse(node.InnerText));

								prop.SetValue(this, list.ToArray(), null);
							}
							else if (propType.Equals(typeof(string[])))
							{
								List<string> list = new List<string>();
								foreach (XmlNode node in propNode.SelectNodes("StrArrayValue"))
									list.Add(node.InnerText);

								prop.SetValue(this, list.ToArray(), null);
							}

							break;	// Just load the first occurance of the node
						}
					}
				}
			}

			// Returns true even when no element matched any property.
			return true;
		}

		/// <summary>
		/// Options written under one PageWidgetId are found again only under the same id, so
		/// changing the id hides earlier options.
		/// </summary>
		protected string OptionsPrefix
		{
			// Adding the instance id keeps options apart for two copies of the same widget type,
			// for example "TELRANIX.MyWidget::5::" and "TELRANIX.MyWidget::6::".
			get { return GetType().ToString() + "::" + PageWidgetId.ToString() + "::"; }
		}

		/// <summary>
		/// Like each helper below, this creates a fresh WidgetOptionsAPI for the call and passes
		/// the user and company level flags through unchanged; no API object is kept between calls.
		/// </summary>
		protected void UpdateOptionValue(string OptionName, object OptionValue, bool UserLevel, bool CompanyLevel)
		{
			WidgetOptionsAPI wAPI = new WidgetOptionsAPI(OptionsPrefix, UserLevel, CompanyLevel);
			wAPI.UpdateOptionValue(OptionName, OptionValue);
		}

		protected void UpdateUnicodeOptionValue(string OptionName, object OptionValue, bool UserLevel, bool CompanyLevel)
		{
			WidgetOptionsAPI wAPI = new WidgetOptionsAPI(OptionsPrefix, UserLevel, CompanyLevel);
			wAPI.UpdateUnicodeOptionValue(OptionName, OptionValue);
		}

		protected void AppendOptionValue(string OptionName, object OptionValue, bool UserLevel, bool CompanyLevel)
		{
			WidgetOptionsAPI wAPI = new WidgetOptionsAPI(OptionsPrefix, UserLevel, CompanyLevel);
			wAPI.AppendOptionValue(OptionName, OptionValue);
		}

		protected bool GetOptionValueAt(string OptionName, int nIndex, ref string optionValue, bool UserLevel, bool CompanyLevel)
		{
			WidgetOptionsAPI wAPI = new WidgetOptionsAPI(OptionsPrefix, UserLevel, CompanyLevel);
			return wAPI.GetOptionValueAt(OptionName, nIndex, ref optionValue);
		}

		protected void UnicodeAppendOptionValue(string OptionName, string OptionValue, bool UserLevel, bool CompanyLevel)
		{
			WidgetOptionsAPI wAPI = new WidgetOptionsAPI(OptionsPrefix, UserLevel, CompanyLevel);
			wAPI.UnicodeAppendOptionValue(OptionName, OptionValue);
		}

		protected bool UnicodeGetOptionValueAt(string OptionName, int nIndex, ref string optionValue, bool UserLevel, bool CompanyLevel)
		{
			WidgetOptionsAPI wAPI = new WidgetOptionsAPI(OptionsPrefix, UserLevel, CompanyLevel);
			// Success is taken to mean a non-null value, unlike GetOptionValueAt, which returns
			// the API's own result.
			optionValue = wAPI.UnicodeGetOptionValueAt(OptionName, nIndex);
			return optionValue != null;
		}

		protected bool DeleteOptionGroup(string OptionName, bool UserLevel, bool CompanyLevel)
		{
			WidgetOptionsAPI wAPI = new WidgetOptionsAPI(OptionsPrefix, UserLevel, CompanyLevel);
			return wAPI.DeleteOptionGroup(OptionName);
		}

		protected bool GetBooleanOptionValue(string OptionName, bool UserLevel, bool CompanyLevel, bool DefaultValue)
		{
			WidgetOptionsAPI wAPI = new WidgetOptionsAPI(OptionsPrefix, UserLevel, CompanyLevel);
			return wAPI.GetBooleanOptionValue(OptionName, DefaultValue);
		}

		protected int GetIntegerOptionValue(string OptionName, bool UserLevel, bool CompanyLevel, int DefaultValue)
		{
			WidgetOptionsAPI wAPI = new WidgetOptionsAPI(OptionsPrefix, UserLevel, CompanyLevel);
			return wAPI.GetIntegerOptionValue(OptionName, DefaultValue);
		}

		protected string GetStringOptionValue(string OptionName, bool UserLevel, bool CompanyLevel)
		{
			WidgetOptionsAPI wAPI = new WidgetOptionsAPI(OptionsPrefix, UserLevel, CompanyLevel);
			return wAPI.GetStringOptionValue(OptionName);
		}

		protected string GetUnicodeStringOptionValue(string OptionName, bool UserLevel, bool CompanyLevel)
		{
			WidgetOptionsAPI wAPI = new WidgetOptionsAPI(OptionsPrefix, UserLevel, CompanyLevel);
			return wAPI.GetUnicodeStringOptionValue(OptionName);
		}

		protected decimal GetDecimalOptionValue(string OptionName, bool UserLevel, bool CompanyLevel, decimal DefaultValue)
		{
			WidgetOptionsAPI wAPI = new WidgetOptionsAPI(OptionsPrefix, UserLevel, CompanyLevel);
			return wAPI.GetDecimalOptionValue(OptionName, DefaultValue);
		}
	}

	class WindowsAPI
	{
		/// <summary>
		/// This is the Win32 message number for a right mouse button press (0x0204).
		/// </summary>
		public const int WM_RBUTTONDOWN = 516;

		[DllImport("user32.dll")]
		public static extern int SendMessage(IntPtr hWnd, int uMsg, int wParam, int lParam);
	}

	/// <summary>
	/// Can only be placed on classes, and IsFinal can only be set through the constructor.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class WidgetIsFinalAttribute : Attribute
	{
		public WidgetIsFinalAttribute(bool isFinal)
		{
			IsFinal = isFinal;
		}

		public bool IsFinal { get; private set; }
	}
}
