using System;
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

	/// <summary>
	/// runs answer on the open window of the named type once it shows; after ten seconds every modal
	/// window is closed instead, so that a test fails rather than hangs
	/// </summary>
	internal static void WhenShown(string typeName, Action<Form> answer)
	{
		Timer timer = new Timer();
		int ticks = 0;
		timer.Interval = 50;
		timer.Tick += delegate
		{
			foreach (Form form in Application.OpenForms)
			{
				if (form.GetType().Name == typeName && form.Visible)
				{
					timer.Dispose();
					answer(form);
					return;
				}
			}
			if (++ticks == 200)
			{
				timer.Dispose();
				foreach (Form form in Application.OpenForms)
				{
					if (form.Modal)
					{
						form.DialogResult = DialogResult.Abort;
					}
				}
			}
		};
		timer.Start();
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
	/// closes the window without the save prompt
	/// </summary>
	internal static void Stop(MainForm form)
	{
		Set(form, "m_DocChanged", false);
		form.Dispose();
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
