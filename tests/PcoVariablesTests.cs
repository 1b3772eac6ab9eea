using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CommissioningPCO;
using CommissioningCommon;
using GUIEngine.WorkBench.ControlContainer.ListTable.Models;
using Xunit;
using static LogicPCO.Config;
using static Tests.CommissioningPcoTests;
using static Tests.PcoWatchTests;

namespace Tests
{
    /// <summary>All variables, Setup and Alarms views of the plug-in, opened from the group bar on the sample project and the controller stand-in.</summary>
    public class PcoVariablesTests
    {
        /// <summary>Opens the sample project and connects (PcoWatchTests.StartConnected), then logs in as Service.</summary>
        static OLPlugin OpenAndConnect()
        {
            OLPlugin plugin = StartConnected();
            // Logs in as Service on the Home page: its password dialog, then the message that confirms it.
            object home = Gui(plugin).WorkBench.DocumentContainer.Search("CommissioningPCO.Home").Document;
            ComboBox level = (ComboBox)home.GetType().GetField("cbxAccessLevel", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(home);
            Answer(dialog => {
                TextBox password = dialog.Controls.OfType<TextBox>().FirstOrDefault();
                if (password == null) { dialog.DialogResult = DialogResult.OK; return; }
                password.Text = "1234";
                dialog.Controls.OfType<Button>().First(b => b.Text.EndsWith("Ok")).PerformClick();
            }, () => level.SelectedItem = "Service");
            Assert.Equal(2, ConfigStore.UserAccessLevel);
            return plugin;
        }

        /// <summary>The variable list of a view, its rows, and a click or double-click on a cell as the table passes it.</summary>
        static object List(OLPlugin plugin, string doc)
        {
            object d = Gui(plugin).WorkBench.DocumentContainer.Search("CommissioningPCO." + doc).Document;
            return d.GetType().GetField("usrVarList", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(d);
        }

        internal static TableModel Rows(object list)
        {
            return (TableModel)typeof(VarListControl).GetField("tableModel", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(list);
        }

        static int Row(object list, string name)
        {
            TableModel model = Rows(list);
            return Enumerable.Range(0, model.Rows.Count).First(r => model.Rows[r].Cells[0].Text == name);
        }

        internal static void OnCell(object list, string method, int row, int col)
        {
            list.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { row, col });
        }

        /// <summary>Double-clicks a cell and answers the editor it opens: the text box or check box gets the value, then OK.</summary>
        static void Edit(object list, string name, int col, string value)
        {
            Answer(dialog => {
                Control[] all = Descendants(dialog).ToArray();
                TextBoxBase text = all.OfType<TextBoxBase>().FirstOrDefault(t => t.Name.StartsWith("txt")) ?? all.OfType<TextBox>().FirstOrDefault();
                CheckBox check = all.OfType<CheckBox>().FirstOrDefault();
                if (text != null) text.Text = value; else check.Checked = value == "1";
                all.OfType<Button>().First(b => b.Name == "btnOK" || b.Name == "btnOk").PerformClick();
            }, () => OnCell(list, "DoubleClickOnCell", Row(list, name), col));
        }

        static System.Collections.Generic.IEnumerable<Control> Descendants(Control c)
        {
            return c.Controls.Cast<Control>().SelectMany(k => new[] { k }.Concat(Descendants(k)));
        }

        /// <summary>Runs a command whose OptionsDialog is answered with the given choice.</summary>
        internal static void Choose(OLPlugin plugin, string command, int choice)
        {
            Answer(dialog => {
                Descendants(dialog).OfType<RadioButton>().Reverse().ElementAt(choice).Checked = true;
                dialog.AcceptButton.PerformClick();
            }, () => Click(plugin, "CommissioningPCO." + command));
        }

        static string Cell(object list, string name, int col) { return Rows(list).Rows[Row(list, name)].Cells[col].Text; }

        [Fact] public void AllVariablesListFillsAndTheEditorsWriteAndReadBack() { RunInCopyOfBin(nameof(AllVariablesCheck), typeof(PcoVariablesTests)); }
        [Fact] public void SetupWritesAndReadsWithTheOptionsChosen() { RunInCopyOfBin(nameof(SetupCheck), typeof(PcoVariablesTests)); }
        [Fact] public void AlarmsShowTheControllerStatusAndReset() { RunInCopyOfBin(nameof(AlarmsCheck), typeof(PcoVariablesTests)); }

        public static void AllVariablesCheck()
        {
            OLPlugin plugin = OpenAndConnect();
            Item(plugin, 2);
            object list = List(plugin, "AllVariables");
            Assert.Equal(new[] { "Temp_Probe", "Alarm_HighTemp", "Temp_Setpoint", "Fan_Speed", "Pump_On", "Flow_Rate", "Unit_Flags" }, Rows(list).Rows.Cast<Row>().Select(r => r.Cells[0].Text));
            Edit(list, "Fan_Speed", 1, "Fan speed of the unit");
            Assert.Equal("Fan speed of the unit", Cell(list, "Fan_Speed", 1));
            Assert.Equal("Fan speed of the unit", plugin.VarManager.GetVarData("Fan_Speed").Description);

            // The value editors of the Setup list: analog, integer, digital, float, hex; written, then read back from the controller.
            Item(plugin, 5);
            list = List(plugin, "Commissioning");
            string[] names = { "Temp_Setpoint", "Fan_Speed", "Pump_On", "Flow_Rate", "Unit_Flags" }, values = { "23.5", "2000", "1", "12.75", "0x00A5" }, shown = values.Select(v => v.Replace("0x", "")).ToArray();
            for (int i = 0; i < names.Length; i++) Edit(list, names[i], 6, values[i]);
            Shot("pco_editors");
            Assert.Equal(shown, names.Select(n => Cell(list, n, 6)));
            Choose(plugin, "ID_VAR_WRITE", 1);
            Choose(plugin, "ID_VAR_READ", 0);
            Assert.Equal(shown, names.Select(n => Cell(list, n, 5)));

            // Virtualization, from the Virtual column of the Watch list: Temp_Probe (virtualizable) is set to Manual.
            Item(plugin, 3);
            list = Find<VarListControl>((Control)Gui(plugin).WorkBench.DocumentContainer.Search("CommissioningPCO.Watch").Document);
            int probe = Enumerable.Range(0, Rows(list).Rows.Count).First(r => Rows(list).Rows[r].Cells[1].Text == "Temp_Probe");
            Answer(dialog => { Descendants(dialog).OfType<RadioButton>().First(r => r.Text == "Manual").Checked = true; Shot("pco_virtual"); Descendants(dialog).OfType<Button>().First(b => b.Name == "btnOK").PerformClick(); },
                () => OnCell(list, "ClickOnCell", probe, 7));
            Assert.Equal("Manual", Rows(list).Rows[probe].Cells[7].Text);
            Assert.Equal(VariableData.RunMode.Manual, plugin.VarManager.GetVarData("Temp_Probe").Mode);
            Close(plugin);
        }

        public static void SetupCheck()
        {
            OLPlugin plugin = OpenAndConnect();
            Item(plugin, 5);
            object list = List(plugin, "Commissioning");
            string[] names = { "Temp_Setpoint", "Fan_Speed" };
            Assert.Equal(new[] { "Temp_Setpoint", "Fan_Speed", "Pump_On", "Flow_Rate", "Unit_Flags" }, Rows(list).Rows.Cast<Row>().Select(r => r.Cells[0].Text));
            Edit(list, "Temp_Setpoint", 6, "23.5");
            Edit(list, "Fan_Speed", 6, "2000");

            // Write only the selected row, read all: the other one keeps the controller's value.
            Rows(list).Selections.Clear();
            Rows(list).Selections.AddCells(Row(list, "Fan_Speed"), 0, Row(list, "Fan_Speed"), 6);
            Choose(plugin, "ID_VAR_WRITE", 2);
            Choose(plugin, "ID_VAR_READ", 0);
            Assert.Equal(new[] { "0.0", "2000" }, names.Select(n => Cell(list, n, 5)));

            // A read resets the written values: write the modified one, then all.
            Edit(list, "Temp_Setpoint", 6, "23.5");
            Choose(plugin, "ID_VAR_WRITE", 1);
            Choose(plugin, "ID_VAR_WRITE", 0);
            Assert.Equal(new[] { "23.5", "2000" }, names.Select(n => Cell(list, n, 5)));

            // The controller changes both; reading only the selected row shows only its change.
            plugin.Driver.Set_Variable(4100, 16, 0, true, 100);
            plugin.Driver.Set_Variable(4098, 16, 0, false, 300);
            Rows(list).Selections.Clear();
            Rows(list).Selections.AddCells(Row(list, "Temp_Setpoint"), 0, Row(list, "Temp_Setpoint"), 6);
            Choose(plugin, "ID_VAR_READ", 1);
            Assert.Equal(new[] { "10.0", "2000" }, names.Select(n => Cell(list, n, 5)));
            Close(plugin);
        }

        public static void AlarmsCheck()
        {
            OLPlugin plugin = OpenAndConnect();
            plugin.Driver.Set_Variable(4096, 1, 1, false, 1);   // Alarm_HighTemp set to 1: the controller latches its alarm
            Item(plugin, 6);
            object list = List(plugin, "Alarms");
            Assert.Equal("Alarm_HighTemp", Assert.Single(Rows(list).Rows.Cast<Row>()).Cells[0].Text);
            Pump(() => Cell(list, "Alarm_HighTemp", 2) == "ON", 8000);
            Assert.Equal("ON", Cell(list, "Alarm_HighTemp", 2));

            OnCell(list, "ClickOnCell", 0, 3);
            Pump(() => Cell(list, "Alarm_HighTemp", 2) == "OFF", 3000);
            Assert.Equal("OFF", Cell(list, "Alarm_HighTemp", 2));
            uint status;
            plugin.Driver.Get_Alarm_Status(4096, 1, 1, out status);
            Assert.Equal(0u, status);
            Close(plugin);
        }

        [Fact] public void AlarmsRefreshAfterTheNameColumnIsMoved() { RunInCopyOfBin(nameof(AlarmsMovedCheck), typeof(PcoVariablesTests)); }

        public static void AlarmsMovedCheck()
        {
            OLPlugin plugin = OpenAndConnect();
            Item(plugin, 6);
            object list = List(plugin, "Alarms");
            // Name and Description swapped, as the header menu's Move right does; the next refresh still reads the name.
            object table = typeof(VarListControl).GetField("table", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(list);
            table.GetType().GetMethod("SwapColumns", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(table, new object[] { 0, 1 });
            plugin.Driver.Set_Variable(4096, 1, 1, false, 1);
            Pump(() => Rows(list).Rows[0].Cells[2].Text == "ON", 8000);
            Assert.Equal("ON", Rows(list).Rows[0].Cells[2].Text);
            Close(plugin);
        }
    }
}
