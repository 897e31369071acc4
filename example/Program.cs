/*
 * Example host: does the part of the program that loads add-ons. It hosts one item of each kind in
 * a window, gives each hosted control the item's arrays as "Lang" resources, and switches every
 * text with one Lang.ChangeLanguage call. Runs on Windows only.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using ITrainerExtension;

namespace Example
{
	public class ExampleItem : ITrainerExtensionButton, IITrainerExtensionCheckBox, ITrainerExtensionTextBox, ITrainerExtensionUserControl
	{
		/// <summary>
		/// Reads the entry at the current Lang.Id, so click messages follow the last language
		/// switch; each array needs at least Lang.Count entries or this getter throws.
		/// </summary>
		public string Text { get => TextLang[Lang.Id]; }
		public string[] TextLang { get; } = { "示例", "Example" };
		public string ToolTip { get => ToolTipLang[Lang.Id]; }
		public string[] ToolTipLang { get; } = { "示例提示", "Example tooltip" };

		public void ButtonOnClick()
		{
			MessageBox.Show(Text);
		}

		public void CheckBoxOnClick(bool ischecked)
		{
			MessageBox.Show(Text + ": " + ischecked);
		}

		public void FunctionOnCall(string text)
		{
			MessageBox.Show(Text + ": " + text);
		}

		public void Layout(Window owner, Canvas canvas)
		{
			var textBlock = new TextBlock();
			// The canvas is a Panel, so Lang.ChangeLanguage walks into its children and sets this
			// TextBlock's Text from this array.
			textBlock.Resources["Lang"] = new string[] { "画布", "Canvas" };
			canvas.Children.Add(textBlock);
		}
	}

	static public class Program
	{
		/// <summary>
		/// The walk reaches the ToolTip through the control's ToolTip property and sets its Content
		/// from ToolTipLang. TextLang becomes the Content of a Button or CheckBox and the Header of
		/// a GroupBox, and is not applied on a Canvas.
		/// </summary>
		static T Host<T>(T control, ITrainerExtensionItem item) where T : FrameworkElement
		{
			var toolTip = new ToolTip();
			toolTip.Resources["Lang"] = item.ToolTipLang;
			control.Resources["Lang"] = item.TextLang;
			control.ToolTip = toolTip;
			return control;
		}

		static Window CreateWindow()
		{
			var item = new ExampleItem();
			var window = new Window { Title = "Example", SizeToContent = SizeToContent.WidthAndHeight };
			var button = Host(new Button(), item);
			button.Click += (sender, e) => item.ButtonOnClick();
			var checkBox = Host(new CheckBox(), item);
			// IsChecked is a nullable bool; comparing it with true turns null into false.
			checkBox.Click += (sender, e) => item.CheckBoxOnClick(checkBox.IsChecked == true);
			var textBox = new TextBox();
			textBox.KeyDown += (sender, e) =>
			{
				if (e.Key == Key.Enter)
					item.FunctionOnCall(textBox.Text);
			};
			var groupBox = Host(new GroupBox { Content = textBox }, item);
			var canvas = Host(new Canvas { Height = 20 }, item);
			// Runs before the first ChangeLanguage call, so the elements it adds get their text.
			item.Layout(window, canvas);
			var language = new Button();
			language.Resources["Lang"] = new string[] { "切换语言", "Change language" };
			language.Click += (sender, e) =>
			{
				// With Count 2, Id goes from 0 to 1 and back to 0.
				Lang.Id = (Lang.Id + 1) % Lang.Count;
				Lang.ChangeLanguage(window);
			};
			window.Content = new StackPanel { Children = { button, checkBox, groupBox, canvas, language } };
			// The controls show no text until this first walk fills them in.
			Lang.ChangeLanguage(window);
			return window;
		}

		[STAThread]
		static public void Main()
		{
			new Application().Run(CreateWindow());
		}
	}
}
