/*
 * Tests the local patient store, the sortable list, gender text, the patient browser, the main
 * window and Noah registration. xUnit makes a new instance per test, and the constructor points
 * XDG_DATA_HOME at a new temporary folder, so each test starts without patients.xml; Dispose
 * deletes the folder. StoreOf saves patients through one handler and returns a second handler that
 * reads them back, so tests work on deserialized copies.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using telmeTor.Forms;
using Valmetix.DialogInterfaces;
using Valmetix.LocalDataStorage;
using Xunit;

public class ValmetixTests : IDisposable
{
	readonly string dataHome = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

	public ValmetixTests()
	{
		// The store lives in the local application data folder, which Mono takes from XDG_DATA_HOME.
		Environment.SetEnvironmentVariable("XDG_DATA_HOME", dataHome);
	}

	public void Dispose()
	{
		// The folder exists only if a test wrote to it.
		if (Directory.Exists(dataHome)) Directory.Delete(dataHome, true);
	}

	static ValmetixPatient Patient(string firstname, string lastname, int sessions)
	{
		return new ValmetixPatient
		{
			Firstname = firstname,
			Lastname = lastname,
			DateOfBirth = new DateTime(1980, 5, 2),
			Gender = 1,
			PatientId = "P-" + lastname,
			Sessions = Enumerable.Range(1, sessions).Select(day => new ValmetixSession { TimeStamp = new DateTime(2026, 11, day, 9, 30, 0), LeftEar = true }).ToList(),
		};
	}

	static LocalDataHandler StoreOf(params ValmetixPatient[] patients)
	{
		var handler = new LocalDataHandler();
		foreach (var patient in patients) handler.AddPatient(patient);
		// The new handler reloads the file, so its patients are not the objects passed in.
		return new LocalDataHandler();
	}

	[Fact]
	public void AddedPatientIsStoredAndCurrent()
	{
		var handler = new LocalDataHandler();
		var patient = Patient("Anna", "Berg", 2);
		handler.AddPatient(patient);
		Assert.Same(patient, handler.currentPatient);

		var stored = new LocalDataHandler().patientList.Single();
		Assert.Equal(new object[] { "Anna", "Berg", new DateTime(1980, 5, 2), 1, "P-Berg", 2, true },
			new object[] { stored.Firstname, stored.Lastname, stored.DateOfBirth, stored.Gender, stored.PatientId, stored.Sessions.Count, stored.Sessions[1].LeftEar });
	}

	[Fact]
	public void SelectsPatientsAndLoadsSessions()
	{
		var handler = StoreOf(Patient("Anna", "Berg", 2), Patient("Carl", "Adler", 1));
		var anna = handler.patientList[0];
		var carl = handler.patientList[1];
		BindingList<ValmetixSession> sessions = handler.sessionList;

		handler.GetSessionsForPatient(carl);
		handler.GetSessionsForPatient(anna);
		// GetSessionsForPatient refills the same BindingList, so a grid bound once stays bound.
		Assert.Same(sessions, handler.sessionList);
		// Calling it for Carl first shows that the list is cleared: only Anna's two sessions
		// remain.
		Assert.Equal(anna.Sessions, sessions);

		handler.LoadSessionByIndex(1);
		Assert.Same(anna, handler.currentPatient);
		Assert.Same(anna.Sessions[1], handler.currentSession);

		handler.GetSessionsForPatient(carl);
		// SelectExistingPatient takes the patient last listed, here Carl, and clears the session
		// loaded for Anna.
		handler.SelectExistingPatient();
		Assert.Same(carl, handler.currentPatient);
		Assert.Null(handler.currentSession);
	}

	[Fact]
	public void SortsByTheClickedColumnBothWays()
	{
		IBindingList list = new SortableBindingList<ValmetixPatient>(new[] { Patient("Anna", "Berg", 0), Patient("Dana", "Zeller", 0), Patient("Carl", "Adler", 0) }.ToList());
		// Sorting uses a PropertyDescriptor looked up by name, as a grid column supplies it.
		PropertyDescriptor lastname = TypeDescriptor.GetProperties(typeof(ValmetixPatient))["Lastname"];

		list.ApplySort(lastname, ListSortDirection.Ascending);
		Assert.Equal(new[] { "Adler", "Berg", "Zeller" }, list.Cast<ValmetixPatient>().Select(p => p.Lastname));
		list.ApplySort(lastname, ListSortDirection.Descending);
		Assert.Equal(new[] { "Zeller", "Berg", "Adler" }, list.Cast<ValmetixPatient>().Select(p => p.Lastname));
	}

	[Fact]
	public void GenderTextFollowsTheComboBoxIndex()
	{
		// The expected strings assume the English texts; 0 and -1 fall to the empty default.
		Assert.Equal(new[] { "", "Female", "Male", "Diverse", "" },
			new[] { 0, 1, 2, 3, -1 }.Select(gender => new ValmetixPatient { Gender = gender }.GenderText));
	}

	static T Find<T>(Control form, string name) where T : Control
	{
		// Searches nested controls too; Single fails unless exactly one control has that name.
		return (T)form.Controls.Find(name, true).Single();
	}

	[Fact]
	public void BrowserCreatesPatientOnlyWithANameAndSelectsAChosenRow()
	{
		var handler = StoreOf(Patient("Carl", "Adler", 1));
		using (var editor = new PatientDataEditor(handler))
		{
			editor.Show();
			var create = Find<Button>(editor, "btnNewPatient");
			// With both names empty, creating is disabled; a surname alone enables it.
			Assert.False(create.Enabled);

			Find<TextBox>(editor, "patientSurname").Text = "Berg";
			Assert.True(create.Enabled);
			Find<TextBox>(editor, "patientSurname").Text = "";
			Assert.False(create.Enabled);

			// Choosing a row after typing both names selects that patient and empties the names.
			Find<TextBox>(editor, "patientForename1").Text = "Dora";
			Find<TextBox>(editor, "patientSurname").Text = "Ernst";
			var patients = Find<DataGridView>(editor, "patientsGridView");
			patients.CurrentCell = patients.Rows[0].Cells[1];
			Assert.Single(patients.SelectedRows);
			Assert.True(Find<Button>(editor, "btnSelectPatient").Enabled);
			// Selecting a row enables selecting and disables creating.
			Assert.False(create.Enabled);

			Find<TextBox>(editor, "patientForename1").Text = "Anna";
			create.PerformClick();
		}

		// The click is expected to store a new patient with forename Anna, make it current, and
		// append it to the file a fresh handler reads.
		Assert.Equal("Anna", handler.currentPatient.Firstname);
		Assert.Equal("Anna", new LocalDataHandler().patientList.Last().Firstname);
	}

	[Fact]
	public void MainWindowShowsSessionLoadedInTheBrowser()
	{
		StoreOf(Patient("Carl", "Adler", 0), Patient("Anna", "Berg", 2));
		UIDialogs.patDialog = new PatDialogWrapper();
		// The Windows Forms timer ticks on the UI thread's message loop, which keeps running while
		// ShowDialog blocks PerformClick, so the tick drives the open browser.
		var timer = new Timer { Interval = 500 };
		bool clicked = false, stayedOpen = false;
		timer.Tick += (s, e) =>
		{
			var editor = Application.OpenForms.OfType<PatientDataEditor>().SingleOrDefault();
			if (editor == null) return;
			// A browser still open a tick after the click did not load: close it, so the test fails instead of hanging.
			if (clicked) { stayedOpen = true; editor.Close(); return; }
			clicked = true;
			var patients = Find<DataGridView>(editor, "patientsGridView");
			// Row 1 is Anna, the second patient stored; her row 0 session is 1 Nov 2026 at 9:30.
			patients.CurrentCell = patients.Rows[1].Cells[0];
			var sessions = Find<DataGridView>(editor, "sessionsGridView");
			sessions.CurrentCell = sessions.Rows[0].Cells[0];
			Find<Button>(editor, "btnLoadSession").PerformClick();
		};

		using (var main = new FrmMain())
		{
			main.Show();
			timer.Start();
			Find<Button>(main, "btnPatients").PerformClick();
			// Reached only after the browser has closed.
			timer.Stop();

			Assert.False(stayedOpen);
			// "Session" assumes the English text; the time stamp uses the current culture's
			// DateTime format.
			Assert.Equal("Berg, Anna" + Environment.NewLine + "Session " + new DateTime(2026, 11, 1, 9, 30, 0), Find<Label>(main, "lblCurrent").Text);
		}
	}

	static string Run(string noahDir, string argument)
	{
		// Output is read to the end before WaitForExit, so a full pipe cannot stall the child.
		// NOAH_DIR is removed from the inherited environment unless the test gives a folder.
		var start = new ProcessStartInfo("mono", "Valmetix.exe " + argument) { UseShellExecute = false, RedirectStandardOutput = true };
		start.EnvironmentVariables.Remove("NOAH_DIR");
		if (noahDir != null) start.EnvironmentVariables["NOAH_DIR"] = noahDir;
		using (var program = Process.Start(start))
		{
			string output = program.StandardOutput.ReadToEnd();
			Assert.True(program.WaitForExit(60000));
			Assert.Equal(0, program.ExitCode);
			return output.Trim();
		}
	}

	[Fact]
	public void RegistersWithNoahOnlyWhenInstalled()
	{
		// Both an unset variable and a folder that does not exist count as Noah not installed; the
		// program must still exit with 0.
		Assert.Equal("Noah not installed. Doing nothing.", Run(null, "/register"));
		Assert.Equal("Noah not installed. Doing nothing.", Run(Path.Combine(dataHome, "missing"), "/unregister"));

		Directory.CreateDirectory(dataHome);
		string modules = Path.Combine(dataHome, "modules.txt");
		// Another module's line must survive both registering and unregistering.
		File.WriteAllText(modules, "7\tother module\n");
		Run(dataHome, "/register");
		// Noah.RegisterToNoah appends one tab-separated line of module id, German (1031) and
		// English (1033) description after the lines it keeps.
		Assert.Equal(new[] { "7\tother module", "1002\tValmetix Hörtest-Modul\tValmetix hearing test module" }, File.ReadAllLines(modules));
		Run(dataHome, "/unregister");
		Assert.Equal(new[] { "7\tother module" }, File.ReadAllLines(modules));
	}
}
