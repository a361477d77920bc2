using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// drives the program's forms as a user would: their controls, their events, and the modal
/// windows they open, answered from a Forms timer while the modal window waits
/// </summary>
static class Ui
{
	const BindingFlags Members = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
	static List<Timer> pending = new List<Timer>();
	static Timer watchdog;
	static string unanswered;

	/// <summary>
	/// runs answer on the open window of the named type once it shows
	/// </summary>
	internal static void WhenShown(string typeName, Action<Form> answer)
	{
		Timer timer = new Timer();
		timer.Interval = 50;
		pending.Add(timer);
		timer.Tick += delegate
		{
			foreach (Form form in OpenForms())
			{
				if (form.GetType().Name == typeName && form.Visible)
				{
					pending.Remove(timer);
					timer.Dispose();
					answer(form);
					return;
				}
			}
		};
		timer.Start();
		if (watchdog == null)
		{
			Watch();
		}
	}
	/// <summary>
	/// closes a modal window that stays open for five seconds, so that a test fails rather than
	/// hangs
	/// </summary>
	static void Watch()
	{
		int ticks = 0;
		watchdog = new Timer();
		watchdog.Interval = 50;
		watchdog.Tick += delegate
		{
			Form modal = Array.Find(OpenForms(), form => form.Modal && form.Visible);
			ticks = modal == null ? 0 : ticks + 1;
			if (ticks == 100)
			{
				unanswered = modal.GetType().Name;
				modal.DialogResult = DialogResult.Abort;
				ticks = 0;
			}
		};
		watchdog.Start();
	}
	static Form[] OpenForms()
	{
		Form[] forms = new Form[Application.OpenForms.Count];
		((System.Collections.ICollection)Application.OpenForms).CopyTo(forms, 0);
		return forms;
	}

	/// <summary>
	/// answers the next message box with the given button and returns a holder of its text
	/// </summary>
	internal static string[] AnswerMessage(DialogResult button)
	{
		string[] text = new string[1];
		WhenShown("MessageBoxForm", box =>
		{
			text[0] = (string)Get(box, "msgbox_text");
			box.DialogResult = button;
		});
		return text;
	}

	/// <summary>
	/// answers the next open or save dialog with the given path
	/// </summary>
	internal static void AnswerFileDialog(string path)
	{
		WhenShown("DialogForm", dialog =>
		{
			foreach (Control control in dialog.Controls)
			{
				ComboBox box = control as ComboBox;
				if (box != null && box.DropDownStyle == ComboBoxStyle.DropDown)
				{
					box.Text = path;
				}
			}
			foreach (Control control in dialog.Controls)
			{
				if (control is Button && (control.Text == "Open" || control.Text == "Save"))
				{
					((Button)control).PerformClick();
				}
			}
		});
	}

	/// <summary>
	/// starts the main window as Program does; its Load handler runs the license check, whose
	/// message is answered, then opens the file
	/// </summary>
	internal static MainForm Start(string file)
	{
		MainForm form = new MainForm(file);
		AnswerMessage(DialogResult.OK);
		form.Show();
		return form;
	}

	/// <summary>
	/// closes the window without the save prompt, and fails when a window that the test waited
	/// for never showed or one that it did not wait for had to be closed
	/// </summary>
	internal static void Stop(Form form)
	{
		if (form is MainForm)
		{
			Set(form, "m_DocChanged", false);
		}
		form.Dispose();
		int waiting = pending.Count;
		string left = unanswered;
		pending.ForEach(timer => timer.Dispose());
		pending.Clear();
		if (watchdog != null)
		{
			watchdog.Dispose();
		}
		watchdog = null;
		unanswered = null;
		Assert.Equal(0, waiting);
		Assert.Null(left);
	}

	internal static string WriteTemp(string text)
	{
		string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml");
		File.WriteAllText(file, text);
		return file;
	}

	internal static object Get(object target, string name)
	{
		for (Type type = target.GetType(); type != null; type = type.BaseType)
		{
			FieldInfo field = type.GetField(name, Members);
			if (field != null)
			{
				return field.GetValue(target);
			}
			PropertyInfo property = type.GetProperty(name, Members | BindingFlags.DeclaredOnly);
			if (property != null)
			{
				return property.GetValue(target);
			}
		}
		throw new MissingMemberException(target.GetType().Name, name);
	}
	internal static T Get<T>(object target, string name)
	{
		return (T)Get(target, name);
	}
	internal static void Set(object target, string name, object value)
	{
		target.GetType().GetField(name, Members).SetValue(target, value);
	}

	/// <summary>
	/// calls a method, for example a control's protected OnXxx that raises the event a user's
	/// action raises
	/// </summary>
	internal static object Call(object target, string name, params object[] args)
	{
		for (Type type = target.GetType(); type != null; type = type.BaseType)
		{
			foreach (MethodInfo method in type.GetMethods(Members | BindingFlags.DeclaredOnly))
			{
				if (method.Name == name && method.GetParameters().Length == args.Length)
				{
					return method.Invoke(target, args);
				}
			}
		}
		throw new MissingMethodException(target.GetType().Name, name);
	}
}
