/*
 * Sets on-screen text to the language chosen by Lang.Id by walking a control tree and reading each
 * element's "Lang" resource as a string array indexed by Id. The walk goes into decorator
 * children, panel children, items, content, headers, context menus, tooltips and grid-view column
 * headers. The interfaces below define what add-on items supply: text and tooltip strings,
 * per-language arrays, and one callback for each kind of item.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;

namespace ITrainerExtension
{
	static public class Lang
	{
		static public int Id = 0;
		static public int Count = 2;

		/// <summary>
		/// True only when Id is 0.
		/// </summary>
		static public bool IsChinese { get => Id == 0; }

		static public void ChangeLanguage(object obj)
		{
			if (obj == null)
				return;
			else if (obj is Decorator)
				ChangeLanguage((obj as Decorator).Child);
			if (obj is GridView)
			{
				foreach (var item in (obj as GridView).Columns)
					ChangeLanguage(item.Header);
			}
			else if (obj is FrameworkElement)
			{
				var frameworkElement = obj as FrameworkElement;
				if (frameworkElement.Resources != null
					&& frameworkElement.Resources.Count > 0 && frameworkElement.Resources.Contains("Lang"))
				{
					try
					{
						// Regex.Unescape turns escapes such as \n in the resource into real
						// characters. If the resource is not a string array or has no entry at Id,
						// the exception is caught, the element keeps its text and the walk goes
						// on.
						string str = Regex.Unescape(((string[])frameworkElement.Resources["Lang"])[Id]);

						if (frameworkElement is TextBlock)
							(frameworkElement as TextBlock).Text = str;
						else if (frameworkElement is ContentControl)
						{
							// HeaderedContentControl derives from ContentControl, so it must be
							// tested first or its content would be replaced instead of its header.
							if (frameworkElement is HeaderedContentControl)
								(frameworkElement as HeaderedContentControl).Header = str;
							else
								(frameworkElement as ContentControl).Content = str;
						}
						else if (frameworkElement is HeaderedItemsControl)
						{
							(frameworkElement as HeaderedItemsControl).Header = str;
						}
					}
					catch (Exception)
					{
					}
				}
				if (frameworkElement.ContextMenu != null)
					foreach (var item in frameworkElement.ContextMenu.Items)
						ChangeLanguage(item);
				if (frameworkElement is Panel)
					foreach (var item in (frameworkElement as Panel).Children)
						ChangeLanguage(item);
				if (frameworkElement is ItemsControl)
					foreach (var item in (frameworkElement as ItemsControl).Items)
						ChangeLanguage(item);
				// Once a string has been set as content, this recursion does nothing, since a
				// string matches no branch.
				if (frameworkElement is ContentControl)
					ChangeLanguage((frameworkElement as ContentControl).Content);
				if (frameworkElement is HeaderedContentControl)
					ChangeLanguage((frameworkElement as HeaderedContentControl).Header);
				if (frameworkElement is ListView)
					ChangeLanguage((frameworkElement as ListView).View);
				ChangeLanguage(frameworkElement.ToolTip);
			}
		}
	}

	public interface ITrainerExtensionItem
	{
		string Text { get; }
		string[] TextLang { get; }
		string ToolTip { get; }
		string[] ToolTipLang { get; }
	}

	public interface ITrainerExtensionButton : ITrainerExtensionItem
	{
		void ButtonOnClick();
	}

	public interface IITrainerExtensionCheckBox : ITrainerExtensionItem
	{
		void CheckBoxOnClick(bool ischecked);
	}

	public interface ITrainerExtensionTextBox : ITrainerExtensionItem
	{
		void FunctionOnCall(string text);
	}

	public interface ITrainerExtensionUserControl : ITrainerExtensionItem
	{
		void Layout(Window owner, Canvas canvas);
	}
}
