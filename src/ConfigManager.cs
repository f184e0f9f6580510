/*
 * Keeps the program-wide settings and the list of open notes in one shared instance reached
 * through getInstance. It saves and restores them as settings.xml in a per-user application data
 * folder. init sets default colors, font and named sizes. load then overwrites those defaults from
 * the file and recreates each saved note through ownerForm.addNote, so ownerForm must be assigned
 * before load runs. save writes a preferences element and a stickyset holding one sticky per note
 * in noteList. The setters push opacity, color or font to every listed note. autosave writes
 * nothing while load has autosaveFlag turned off.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Xml;
using System.IO;

namespace FloatingNote
{
	/// <summary>
	/// ConfigManager の概要の説明です
	/// </summary>
	public class ConfigManager
	{
		public ConfigManager()
		{
		}

		public Form1 ownerForm;
		/// <summary>
		/// Created during type initialization. Most methods read and write through getInstance()
		/// rather than this, so they always act on this shared object.
		/// </summary>
		private static ConfigManager instance = new ConfigManager();

		// プロパティ
		public Font currentFont;
		/// <summary>
		/// Saved and loaded as the headcolor attribute of the color preference.
		/// </summary>
		public Color currentLabelColor; //附箋上部の文字色
		public Color currentForeColor;
		public Color currentBackColor;

		// 色リスト
		public List<Color> colorList = new List<Color>();
		// 付箋サイズこの辞書からてってくるやつは使わないようにする
		public Dictionary<string, Size> sizeDict = new Dictionary<string, Size>();
		/// <summary>
		/// Saved and loaded as the topmost preference.
		/// </summary>
		public bool alwaysOnTop;

		/// <summary>
		/// Stored in the size preference. This is separate from each note's own saved size.
		/// </summary>
		public int defaultWidth = 200;
		public int defaultHeight = 50;

		// すべての付箋リスト
		public List<Note> noteList = new List<Note>();
		public bool fitGrid = true;
		/// <summary>
		/// Kept in step with every note's Opacity by setOpacity. Form opacity runs from 0 to 1.
		/// </summary>
		public double currentOpacity = 0.8;
		public bool showBorder;
		/// <summary>
		/// Saved as the visible preference and restored by load.
		/// </summary>
		public bool visibleFlag = true;
		/// <summary>
		/// Gate checked by autosave. load clears it while reading and sets it again at the end.
		/// </summary>
		public bool autosaveFlag = true;

		/// <summary>
		/// Resets colors, the font (default family at size 11) and the named sizes. sizeDict is
		/// cleared first because Dictionary.Add throws on a key that is already present, so a
		/// second init call would otherwise fail.
		/// </summary>
		public void init()
		{
			initDefaultColors();
			ConfigManager.getInstance().currentForeColor = Color.FromArgb(204, 204, 204);
			ConfigManager.getInstance().currentBackColor = Color.FromArgb(51, 51, 51);
			ConfigManager.getInstance().currentLabelColor = Color.FromArgb(51, 51, 51);
			ConfigManager.getInstance().currentFont = new Font(SystemFonts.DefaultFont.Name, 11);

			ConfigManager.getInstance().sizeDict.Clear();
			ConfigManager.getInstance().sizeDict.Add("tiny", new Size(150, 20));
			ConfigManager.getInstance().sizeDict.Add("small", new Size(200, 50));
			ConfigManager.getInstance().sizeDict.Add("medium", new Size(300, 100));
			ConfigManager.getInstance().sizeDict.Add("large", new Size(500, 300));
		}

		public static ConfigManager getInstance()
		{
			return instance;
		}

		/// <summary>
		/// Eight preset colors. load falls back to this list when the file holds no presets.
		/// </summary>
		public void initDefaultColors()
		{
			this.colorList.Clear();
			this.colorList.Add(Color.FromArgb(51, 51, 51));
			this.colorList.Add(Color.FromArgb(140, 208, 99));
			this.colorList.Add(Color.FromArgb(245, 194, 58));
			this.colorList.Add(Color.FromArgb(221, 47, 55));
			this.colorList.Add(Color.FromArgb(58, 102, 245));
			this.colorList.Add(Color.FromArgb(200, 80, 200));
			this.colorList.Add(Color.FromArgb(0, 0, 0));
			this.colorList.Add(Color.FromArgb(255, 255, 255));
		}

		/// <summary>
		/// Lets callers such as setOpacity request a save that is skipped while load is running.
		/// </summary>
		public void autosave()
		{
			if (autosaveFlag)
			{
				save();
			}
		}

		// ファイルに設定を保存する
		public void save()
		{
			// Same path as load, under the folder that UserAppDataPath creates when it is missing.
			string settingFilePath = ConfigManager.UserAppDataPath + "\\settings.xml";

			XmlDocument xml = new XmlDocument();

			// XML宣言
			XmlDeclaration dec = xml.CreateXmlDeclaration("1.0", "UTF-8", null);
			// The declaration is appended before the root so that it comes first in the document.
			xml.AppendChild(dec);

			// ルート要素
			XmlElement root = xml.CreateElement("setting");
			xml.AppendChild(root);

			// 設定項目の保存（環境設定）
			XmlElement preferences = xml.CreateElement("preferences");
			root.AppendChild(preferences);
			
			XmlElement visible = xml.CreateElement("visible");
			visible.SetAttribute("value", ConfigManager.getInstance().visibleFlag.ToString());
			preferences.AppendChild(visible);

			string alwaysOnTopString = ConfigManager.getInstance().alwaysOnTop.ToString();
			XmlElement topmost = xml.CreateElement("topmost");
			topmost.SetAttribute("value", alwaysOnTopString);
			preferences.AppendChild(topmost);

			string fitGridString = ConfigManager.getInstance().fitGrid.ToString();
			XmlElement fitgrid = xml.CreateElement("fitgrid");
			fitgrid.SetAttribute("value", fitGridString);
			preferences.AppendChild(fitgrid);


			string opacityString = ConfigManager.getInstance().currentOpacity.ToString();
			XmlElement opacity = xml.CreateElement("opacity");
			opacity.SetAttribute("value", opacityString);
			preferences.AppendChild(opacity);

			XmlElement border = xml.CreateElement("border");
			border.SetAttribute("value", ConfigManager.getInstance().showBorder.ToString());
			preferences.AppendChild(border);

			XmlElement sizeElement = xml.CreateElement("size");
			sizeElement.SetAttribute("width", ConfigManager.getInstance().defaultWidth.ToString());
			sizeElement.SetAttribute("height", ConfigManager.getInstance().defaultHeight.ToString());
			preferences.AppendChild(sizeElement);

			// 色
			XmlElement colorElement = xml.CreateElement("color");
			// ToHtml on colors built by FromArgb gives hex, e.g. FromArgb(51, 51, 51) becomes
			// "#333333". Alpha is not written.
			string backgroundColorString = ColorTranslator.ToHtml(ConfigManager.getInstance().currentBackColor);
			string labelColorString = ColorTranslator.ToHtml(ConfigManager.getInstance().currentLabelColor);

			colorElement.SetAttribute("bgcolor", backgroundColorString);
			colorElement.SetAttribute("headcolor", labelColorString);
			preferences.AppendChild(colorElement);


			
			// プリセットカラー
			XmlElement preset_color_set = xml.CreateElement("colorset");
			foreach (Color color in ConfigManager.getInstance().colorList)
			{
				XmlElement preset = xml.CreateElement("preset");
				preset.SetAttribute("color", ColorTranslator.ToHtml(color));
				preset_color_set.AppendChild(preset);
			}
			preferences.AppendChild(preset_color_set);

			// フォント
			XmlElement font = xml.CreateElement("font");

			// フォント名
			string fontNameString = ConfigManager.getInstance().currentFont.Name;
			// ボールド、イタリックかどう
			List<string> fontStyleStringList = new List<string>();
			if (ConfigManager.getInstance().currentFont.Bold)
			{
				fontStyleStringList.Add("bold");
			}
			if (ConfigManager.getInstance().currentFont.Italic)
			{
				fontStyleStringList.Add("italic");
			}

			if (ConfigManager.getInstance().currentFont.Strikeout)
			{
				fontStyleStringList.Add("strikeout");
			}
			if (ConfigManager.getInstance().currentFont.Underline)
			{
				fontStyleStringList.Add("underline");
			}



			// Flags become space-separated words, e.g. bold plus underline gives "bold underline".
			// With no flags the value is "regular". load tests each word with Contains.
			string fontStyleString = string.Join(" ", fontStyleStringList);
			if (fontStyleString == "") fontStyleString = "regular";

			// フォントサイズ
			string fontSizeString = ConfigManager.getInstance().currentFont.Size.ToString();

			// 色
			string textColorString = ColorTranslator.ToHtml(Color.FromArgb(ConfigManager.getInstance().currentForeColor.ToArgb()));


			// Name, size, text color and style share one font element, and load reads them
			// together.
			font.SetAttribute("name", fontNameString);
			font.SetAttribute("size", fontSizeString);
			font.SetAttribute("color", textColorString);
			font.SetAttribute("style", fontStyleString);
			preferences.AppendChild(font);


			// 設定項目の保存（付箋）
			XmlElement sticky_set = xml.CreateElement("stickyset");
			root.AppendChild(sticky_set);

			// 付箋のリストから
			foreach (Note note in ConfigManager.getInstance().noteList)
			{
				// 設定項目の保存（付箋　※１）
				XmlElement sticky = xml.CreateElement("sticky");


				// 位置
				XmlElement p = xml.CreateElement("position");
				p.SetAttribute("x", note.Location.X.ToString()); //SetAttributeはxmlのプロパティ要素などを定義するためのもの
				p.SetAttribute("y", note.Location.Y.ToString());
				sticky.AppendChild(p);

				// サイズ
				XmlElement si = xml.CreateElement("size");
				// Each note's own width and height are stored here, separate from the default size
				// preference.
				si.SetAttribute("width", note.getWidth().ToString());
				si.SetAttribute("height", note.getHeight().ToString());
				sticky.AppendChild(si);

				// テキスト
				XmlElement te = xml.CreateElement("text");
				// A text node escapes what it must, so text holding "]]>" saves too; load reads it
				// the same way as the CDATA sections of older files.
				XmlText textNode = xml.CreateTextNode(note.textContent);
				te.AppendChild(textNode);
				sticky.AppendChild(te);

				// 付箋の色
				string stickyColor = ColorTranslator.ToHtml(Color.FromArgb(note.BackColor.ToArgb()));
				XmlElement co = xml.CreateElement("color");
				XmlNode cctext = xml.CreateTextNode(stickyColor);
				co.AppendChild(cctext);
				sticky.AppendChild(co);

				// 親要素の追加 //XmlElementの.AppendChildで木をつくている
				sticky_set.AppendChild(sticky);

			}
			
			// /付箋ごとの設定項目の保存

			// 設定を書き込んだXMLファイルを保存する。
			xml.Save(settingFilePath);

		}

		// 設定の復元
		public void load()
		{
			string settingFilePath = ConfigManager.UserAppDataPath + "\\settings.xml";

			// ファイルが存在しなければ終了
			if (!File.Exists(settingFilePath))
			{
				return;
			}
			// Setters called while reading, such as setOpacity, reach autosave, which then writes
			// nothing.
			ConfigManager.getInstance().autosaveFlag = false;

			List<Color> cl = new List<Color>();


			// XMLファイルを読み込む
			XmlDocument xml = new XmlDocument();
			// With no resolver, external resources referenced by the file are not fetched while
			// loading.
			xml.XmlResolver = null;
			try
			{
				// The try covers only reading and parsing the XML. Parse calls on attribute values
				// further down are not inside it.
				xml.Load(settingFilePath);
			}
			catch (System.Exception)
			{
				// An unreadable file is left for the next save to replace, so autosave is turned
				// back on before returning.
				ConfigManager.getInstance().autosaveFlag = true;
				return;
			}


			// 設定項目の取得
			XmlElement preferences = (XmlElement)xml.GetElementsByTagName("preferences").Item(0);

			// 設定をひとつるづ取得
			XmlNodeList prefItems = preferences.ChildNodes;
			// Each child is handled by name. Names not listed fall to default and are ignored.
			foreach (XmlElement prefItem in prefItems)
			{
				switch (prefItem.Name)
				{
					//（最前面表示）
					case "topmost":
                        ConfigManager.getInstance().alwaysOnTop = bool.Parse(prefItem.GetAttribute("value"));
						break;
					case "fitgrid":
						ConfigManager.getInstance().fitGrid = bool.Parse(prefItem.GetAttribute("value"));
						break;
					//（不透明度）
					case "opacity":
						// setOpacity applies the value to any notes already open and stores it.
						// Its autosave call does nothing here.
						double opacityNum = double.Parse(prefItem.GetAttribute("value"));
						ConfigManager.getInstance().setOpacity(opacityNum);
						break;


					// 色
					case "color":
						Color loadedLabelColor = ColorTranslator.FromHtml(prefItem.GetAttribute("headcolor"));
						Color loadedBackgroundColor = ColorTranslator.FromHtml(prefItem.GetAttribute("bgcolor"));
						// setCurrentBackColor only stores the color, while setBackColor would also
						// recolor every note.
						ConfigManager.getInstance().setCurrentLabelColor(loadedLabelColor);
						ConfigManager.getInstance().setCurrentBackColor(loadedBackgroundColor);

						break;
					// cl collects one color per preset element and replaces colorList only when a
					// colorset element exists.
					case "colorset":
						foreach (XmlElement c in prefItem.ChildNodes)
						{
							cl.Add(ColorTranslator.FromHtml(c.GetAttribute("color")));
						}
						ConfigManager.getInstance().colorList = cl;

						break;

					// 表示状態
					case "visible":
						{
							ConfigManager.getInstance().visibleFlag = bool.Parse(prefItem.GetAttribute("value"));
							break;
						}

					// フォント
					case "font":
						string fontName = prefItem.GetAttribute("name");
						FontFamily[] families = FontFamily.Families;
						bool fontInstalled = false;
						// A family must match the saved name exactly.
						foreach (var f in families)
						{
							if (f.Name == fontName)
							{
								fontInstalled = true;
								break;
							}
						}

						// フォントサイズ
						float fontSize = float.Parse(prefItem.GetAttribute("size"));

						// If the saved family is missing, the default control font is used at the
						// saved size and the style words are ignored.
						Font resultFont = null;
						if (fontInstalled)
						{
							// フォントスタイル関連
							string fontStyleString = prefItem.GetAttribute("style");
							// Regular is zero, so each matching word adds its flag, e.g. "bold
							// italic" gives Bold | Italic.
							FontStyle fontStyle = FontStyle.Regular;
							if (fontStyleString.Contains("bold"))
							{
								fontStyle |= FontStyle.Bold;
							}
							if (fontStyleString.Contains("italic"))
							{
								fontStyle |= FontStyle.Italic;

							}
							if (fontStyleString.Contains("underline"))
							{
								fontStyle |= FontStyle.Underline;

							}
							if (fontStyleString.Contains("strikeout"))
							{
								fontStyle |= FontStyle.Strikeout;
							}

							resultFont = new Font(fontName, fontSize, fontStyle);
						}
						else
						{
							resultFont = new Font(Control.DefaultFont.Name, fontSize);
						}

						// 色
						Color loadedTextColor = ColorTranslator.FromHtml(prefItem.GetAttribute("color"));
						ConfigManager.getInstance().currentForeColor = loadedTextColor;
						ConfigManager.getInstance().currentFont = resultFont;
						break;

					
					case "size":
						ConfigManager.getInstance().defaultWidth = int.Parse(prefItem.GetAttribute("width"));
						ConfigManager.getInstance().defaultHeight = int.Parse(prefItem.GetAttribute("height"));
						break;
					case "border":
						ConfigManager.getInstance().showBorder = bool.Parse(prefItem.GetAttribute("value"));
						break;
					default:
						break;
				}

			}
			// With no presets in the file, the built-in eight colors are restored.
			if (cl.Count == 0)
			{
				this.initDefaultColors();
			}

			// 付箋の設定読み込む
			var stickies = xml.GetElementsByTagName("sticky");

			// 読み込み操作が失敗したかどうかをチェックするフラグ
			int failedNum = 0;

			foreach (XmlElement sticky in stickies)
			{
				// These values are used when a sticky lacks an element: position (0, 0), size
				// 200×50, color "#000000" and empty text.
				int x = 0;
				int y = 0;
				int width = 200;
				int height = 50;
				string currentColor = "#000000";
				string textContent = "";

				var tags = sticky.ChildNodes;
				foreach (XmlElement t in tags)
				{
					switch (t.Name)
					{
						case "position":
							x = int.Parse(t.GetAttribute("x"));
                            y = int.Parse(t.GetAttribute("y"));
							break;
						case "color":
							// The color is read from element text, matching how save writes it.
							currentColor = t.InnerText;
							break;
						case "text":
							// InnerText returns the decoded text for both escaped text nodes and
							// CDATA sections.
							textContent = t.InnerText;
							break;
						case "size":
							width = int.Parse(t.GetAttribute("width"));
							height = int.Parse(t.GetAttribute("height"));
							break;

						default:
							break;
					}
				}
				// The owner form creates the note. That note is expected to be in noteList when
				// later setters iterate it.
				Note addedNote = ownerForm.addNote(false);

				// 付箋のプロパティをいじる
				addedNote.Left = x;
				addedNote.Top = y;
				addedNote.setText(textContent);
				addedNote.setSize(width, height);

				// 設定の読み込みに失敗したかどうかのフラグを更新
				if (!(addedNote.isOnScreen())) {
					failedNum ++;
				}
				
				addedNote.setColor(currentColor);
                addedNote.repaint();

			}


			// Reached only when every sticky has been read without an exception.
			ConfigManager.getInstance().autosaveFlag = true;

		}



		public void setOpacity(float num)
		{
			// Widens to double and runs the same path.
			this.setOpacity((double)num);
		}
		public void setOpacity(double num)
		{
			// Applies the value to each note, then stores it and requests an autosave.
			foreach (Note note in ConfigManager.getInstance().noteList)
			{
				note.Opacity = num;
			}

			// 現在値更新
			ConfigManager.getInstance().currentOpacity = num;
			ConfigManager.getInstance().autosave();
		}


		/// <summary>
		/// UserAppDataPathプロパティ
		/// </summary>
		public static string UserAppDataPath
		{
			get
			{
				// Gives ApplicationData\CompanyName\ProductName, creating the folder if needed on
				// each read.
				return GetFileSystemPath(Environment.SpecialFolder.ApplicationData);
			}
		}

		/// <summary>
		/// 特殊フォルダ下に会社名\アプリケーション名のフォルダを作成し、
		/// そのフォルダのパスを返す。
		/// </summary>
		private static string GetFileSystemPath(Environment.SpecialFolder folder)
		{
			// 特殊フォルダのパスを取得
			string retDirPath = string.Format("{0}\\{1}\\{2}",
				Environment.GetFolderPath(folder), // 特殊フォルダのパス
				Application.CompanyName, // 発行元の名称
				Application.ProductName);// プロダクト名称

			// パスの存在チェック
			lock (typeof(Application))
			{
				// The check and creation run under a lock, and CreateDirectory also succeeds if
				// another caller has just created the folder.
				if (!Directory.Exists(retDirPath))
				{
					Directory.CreateDirectory(retDirPath);
				}
			}
			return retDirPath;
		}

		/// <summary>
		/// Changes the stored text color and each note's text color. setCurrentLabelColor and
		/// setCurrentBackColor only store their value.
		/// </summary>
		public void setForeColor(Color color)
		{
			ConfigManager.getInstance().currentForeColor = color;
			foreach (Note note in ConfigManager.getInstance().noteList)
			{
				note.setTextColor(color);
			}
		}
		public void setBackColor(Color color)
		{
			ConfigManager.getInstance().currentBackColor = color;
			foreach (Note note in ConfigManager.getInstance().noteList)
			{
				note.setBackColor(color);
			}
		}
		public void setCurrentLabelColor(Color color)
		{
			ConfigManager.getInstance().currentLabelColor = color;
		}
		public void setCurrentBackColor(Color color)
		{
			ConfigManager.getInstance().currentBackColor = color;
		}

		/// <summary>
		/// All notes receive the same Font object that is kept in currentFont.
		/// </summary>
		public void setFont(Font font)
		{
			ConfigManager.getInstance().currentFont = font;
			foreach (Note note in ConfigManager.getInstance().noteList)
			{
				note.setFont(font);
			}
		}
	}
}
