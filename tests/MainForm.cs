using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// The tests share one database and one display: they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The main form as the constructor makes it, with the state that HandleFormLoad sets in plain code (the window itself
// cannot open, see README), the database of db/setup.sh, and a user who answers the windows a job opens.
internal static class MainForm
{
	internal const string Database = "DSN=conditie;UID=cmuser;PWD=conditie;";
	const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

	// The answers of the test before, where its job ended before they were asked for, go with it.
	static Timer answering;

	internal static conditie.conditie Create()
	{
		if (answering != null) answering.Dispose();
		var form = new conditie.conditie(new[] { "LOCAL@cmuser", "CH9999", "12" });
		var project = new IbvUsr.cProject { sMapFoto = System.IO.Path.GetTempPath(), bMuteer = true };
		var queries = new conditie.commands.sqlcommands { sConnection = Database, Library = "12", Project = project };
		Set(form, "connectionString", Database);
		Set(form, "clientName", "12");
		Set(form, "Project", project);
		Set(form, "QueryCommands", queries);
		Get<conditie.usercontrols.ConditionControl>(form, "classicGrid").Commands = queries;
		var sorter = new conditie.ListViewColumnSorter();
		Set(form, "ResultSorter", sorter);
		Get<ListView>(form, "objectList").ListViewItemSorter = sorter;
		Get<ListView>(form, "objectList").Tag = "";
		Get<PictureBox>(form, "ClearImage").Tag = null;
		return form;
	}

	static MemberInfo Member(Type type, string name)
	{
		for (; type != null; type = type.BaseType)
		{
			var field = type.GetField(name, Any);
			if (field != null) return field;
			var property = type.GetProperty(name, Any);
			if (property != null) return property;
		}
		throw new MissingMemberException(name);
	}

	// A field or property of any object, by the name the code gives it.
	internal static T Get<T>(object target, string name)
	{
		var member = Member(target.GetType(), name);
		return (T)(member is FieldInfo ? ((FieldInfo)member).GetValue(target) : ((PropertyInfo)member).GetValue(target));
	}

	internal static void Set(object target, string name, object value)
	{
		var member = Member(target.GetType(), name);
		if (member is FieldInfo) ((FieldInfo)member).SetValue(target, value);
		else ((PropertyInfo)member).SetValue(target, value);
	}

	// Raises an event the way the control itself does (OnClick, OnDoubleClick, OnKeyDown, ...), so the wiring that
	// InitializeComponent made runs.
	internal static void Raise(object control, string onEvent, EventArgs args = null)
	{
		for (var type = control.GetType(); type != null; type = type.BaseType)
		{
			foreach (var method in type.GetMethods(Any))
			{
				if (method.Name == onEvent && method.DeclaringType == type && method.GetParameters().Length == 1)
				{
					method.Invoke(control, new object[] { args ?? EventArgs.Empty });
					return;
				}
			}
		}
		throw new MissingMethodException(onEvent);
	}

	internal static void Click(object control)
	{
		Raise(control, "OnClick");
	}

	// Runs each step on the next modal window that opens (a message box or a dialog), in order, as a user would.
	internal static void Answer(params Action<Form>[] steps)
	{
		var queue = new Queue<Action<Form>>(steps);
		var timer = answering = new Timer { Interval = 50 };
		Form last = null;
		timer.Tick += delegate
		{
			foreach (Form open in Application.OpenForms)
			{
				if (open.Modal && open.Visible && open != last)
				{
					last = open;
					queue.Dequeue()(open);
					break;
				}
			}
			if (queue.Count == 0) timer.Dispose();
		};
		timer.Start();
	}

	// The step that closes a message box or dialog with this result.
	internal static Action<Form> Press(DialogResult result)
	{
		return window => window.DialogResult = result;
	}

	// The step that types each value into the field beside its label (label, value, label, value, ...) and then
	// presses the button with this caption.
	internal static Action<Form> Fill(string button, params string[] labelsAndValues)
	{
		return window =>
		{
			var controls = window.Controls.Cast<Control>().ToList();
			for (var i = 0; i < labelsAndValues.Length; i += 2)
			{
				var label = controls.First(control => control is Label && control.Text == labelsAndValues[i]);
				controls.Where(control => (control is TextBoxBase || control is ComboBox) && control.Left > label.Left)
					.OrderBy(control => Math.Abs(control.Top - label.Top)).First().Text = labelsAndValues[i + 1];
			}
			controls.OfType<Button>().First(control => control.Text == button).PerformClick();
		};
	}

	// The step that presses the window's OK button, so that its Click handler runs as a user's click would.
	internal static void Accept(Form window)
	{
		window.AcceptButton.PerformClick();
	}

	// The step that types a file name into Mono's file dialog and presses its Open or Save button.
	internal static Action<Form> ChooseFile(string path)
	{
		return window =>
		{
			var dialog = Get<CommonDialog>(window, "owner");
			Get<ComboBox>(dialog, "fileNameComboBox").Text = path;
			Get<Button>(dialog, "openSaveButton").PerformClick();
		};
	}

	internal static int Execute(string sql, params object[] values)
	{
		using (var connection = new OdbcConnection(Database))
		{
			connection.Open();
			return Command(sql, connection, values).ExecuteNonQuery();
		}
	}

	internal static DataTable Rows(string sql, params object[] values)
	{
		using (var connection = new OdbcConnection(Database))
		{
			connection.Open();
			var table = new DataTable();
			new OdbcDataAdapter(Command(sql, connection, values)).Fill(table);
			return table;
		}
	}

	static OdbcCommand Command(string sql, OdbcConnection connection, object[] values)
	{
		var command = new OdbcCommand(sql, connection);
		foreach (var value in values) command.Parameters.AddWithValue("?", value);
		return command;
	}
}
