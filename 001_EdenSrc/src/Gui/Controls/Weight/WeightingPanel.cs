/*
 * Builds the weighing screen inside a control panel's second pane and records weighings in the
 * database. The shared scale reports readings through WeightChanged on its own thread, and they
 * are moved to the UI thread to show the weight and state. The weigh button pauses that loop and
 * takes one reading. Only a stable, error-free reading is saved through wazenia_update for the
 * current weighing number, then the loop restarts. Open must run first because it creates the
 * Controller that supplies the record id, the table name and the refresh. Once weighing 1 is
 * stored, the panel moves to weighing 2.
 */
using Eden.Src.AlgorEngine;
using Eden.Src.Gui.Dialogs;
using Eden.Src.Sql;
using QualaTro.Algor.Utils;
using Npgsql;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Eden.Src.Gui.Controls.Weight
{
    public class WeightingPanel : IWeightingPanel
    {
        IUniwag uniwag;
        Panel panel;
        Label weight;
        Label weightStatus;
        Button doWeight;
        Button[,] buttons;
        public event Action<IDataReader> RefreshMaster;
        public event Action<WeightingPanelReverseArgs> RequestReverse;

        public WeightingPanelController Controller { get; set; }
        public MyControlPanel ControlPanel { get; }

        /// <summary>
        /// Lets RequestReverse subscribers set the flag on a shared args object; with no
        /// subscriber, the args' initial value is returned.
        /// </summary>
        public bool Reverse
        {
            get
            {
                WeightingPanelReverseArgs args = new WeightingPanelReverseArgs();
                RequestReverse?.Invoke(args);
                return args.Reverse;
            }
        }

        /// <summary>
        /// Subscribes to the shared UniwagFactory instance, so every panel built this way receives
        /// the same readings.
        /// </summary>
        public WeightingPanel(MyControlPanel controlPanel)
        {
            ControlPanel = controlPanel;
            panel = controlPanel.Panel2;
            uniwag = UniwagFactory.Instance;
            Initialize();
            doWeight.Click += DoWeight_Click;
            uniwag.WeightChanged += Uniwag_WeightChanged;
        }

        /// <summary>
        /// Button captions by row and column; the empty ones have no action in
        /// WeightingPanel_Click.
        /// </summary>
        string[,] texts = new string[2, 6]
        {
            {"Ważenie ręczne", "Ważenie 1", "Zeruj", "","","" },
            {"Diagnostyka", "Ważenie 2","","","","" },
        };

        /// <summary>
        /// The current weighing number, passed to wazenia_update and shown on the weigh button.
        /// </summary>
        int weightingNo = 1;

        /// <summary>
        /// Binds the table name as a query parameter, while the id, weighing number and weight are
        /// written into the SQL text as numbers.
        /// </summary>
        private static void AddParameter(IDbCommand command, string name, object value)
        {
            var parameter = command.CreateParameter();
            parameter.ParameterName = name;
            parameter.Value = value;
            command.Parameters.Add(parameter);
        }

        /// <summary>
        /// After weighing 1, the forced UpdateWeightTwo moves to weighing 2 when the database row
        /// now has waga_1 set, and stays on 1 otherwise.
        /// </summary>
        private void OnWeight(int weight, bool auto)
        {
            Weight(weight, auto);
            if (weightingNo == 1)
                UpdateWeightTwo(true);
        }

        /// <summary>
        /// Saves one weighing through wazenia_update and shows the row it returns. Constraint
        /// errors and known SQL errors return early without Controller.Refresh. Any other exception
        /// is shown and then falls through to Controller.Refresh.
        /// </summary>
        private void Weight(int weight, bool auto)
        {
            string autoFlag = auto ? "true" : "false";
            using (var command = DbFactory.GetCommand($"SELECT * FROM wazenia_update({Controller.IdTable}, @name_table, {weightingNo}, {weight}, {autoFlag})"))
            {
                AddParameter(command, "name_table", Controller.NameTable);
                try
                {
                    using (var reader = command.ExecuteReader())
                    {
                        // Only the first returned row is used. RefreshMaster handlers receive the
                        // reader while it is still open and positioned on that row.
                        reader.Read();
                        information.Redraw(reader);
                        RefreshMaster?.Invoke(reader);
                    }
                }
                catch (PostgresException exc)
                {
                    switch (exc.ConstraintName)
                    {
                        case "wazenia_check":
                            Messages.ShowMessage("Błąd. Brutto musi być większe od tara", "Ważenie");
                            return;
                        case "wazenia_unique":
                            Messages.ShowMessage("Błąd. Spróbuj ponownie", "Komunikat");
                            return;
                        case "non_negative_netto":
                            Messages.ShowMessage("Błąd. netto (brutto - tara - odliczyć) nie może być ujemne.", "Ważenie");
                            return;
                        default:
                            if (SqlException.IsKnownSqlException(exc))
                                return;
                            break;
                    }
                    Messages.ShowError("Błąd ważenia", exc);
                    return;
                }
                catch (Exception exc)
                {
                    Messages.ShowError("Błąd ważenia", exc);
                }
            }

            Controller.Refresh();
        }

        /// <summary>
        /// Arrives on the scale's reading thread; Invoke runs this method again on the UI thread
        /// and waits until it finishes.
        /// </summary>
        private void Uniwag_WeightChanged(UniwagWeightResponse response)
        {
            
            if (ControlPanel.InvokeRequired)
            {
                ControlPanel.Invoke((MethodInvoker)delegate { Uniwag_WeightChanged(response); });
                return;
            }

            string message = uniwag.GetMessageFromWeight(response.WeightState);
            // An error message replaces the state message.
            if (response.Error != UniwagWeightError.None)
            {
                message = uniwag.GetMessageFromError(response.Error);
            }

            if (response.WeightState == UniwagWeightState.Stable && response.Error == UniwagWeightError.None)
            {
                weightStatus.BackColor = Color.Green;
                // The weight is shown only for a stable, error-free reading; 12345 formats as 12
                // 345. Otherwise the label is cleared and the status bar turns red.
                weight.Text = response.Weigh.ToString("## ###");
            }
            else
            {
                weightStatus.BackColor = Color.Red;
                weight.Text = "";
            }
            weightStatus.Text = message;
            icon.Draw(response.Error, response.WeightState);
        }

        /// <summary>
        /// Runs on the UI thread and blocks it for at least the one-second pause in ReadWeight.
        /// </summary>
        private void DoWeight_Click(object sender, EventArgs e)
        {
            var clickedButton = sender as Button;
            try
            {
                clickedButton.Enabled = false;
                // Pausing the loop keeps background readings from updating the display during this
                // manual read.
                uniwag.StopWeighting();

                var response = uniwag.ReadWeight();

                if (response.Error != UniwagWeightError.None)
                {
                    Messages.ShowMessage(uniwag.GetMessageFromError(response.Error), "Komunikat");
                    return;
                }
                if (response.WeightState != UniwagWeightState.Stable)
                {
                    Messages.ShowMessage(uniwag.GetMessageFromWeight(response.WeightState), "Komunikat");
                    return;
                }

                // The value is reported before saving, so 12345 appears as 12 345 kg.
                Messages.ShowMessage($"Waga: {response.Weigh:### ###} kg", "Waga");

                // auto = true records that the value came from the scale; Manual passes false.
                OnWeight(response.Weigh, true);
            }
            catch
            {
                Messages.ShowError("Błąd odczytu. Sprawdź połączenie z wagą.", "Komunikat", true);
            }
            finally
            {
                // Runs after the early returns and after failures too, so the loop resumes and the
                // button is enabled again in every case.
                uniwag.StartWeighting();
                clickedButton.Enabled = true;
            }
        }

        /// <summary>
        /// Places controls at fixed pixel positions in a 600-pixel-wide area. The icon and weight
        /// sit at the top with the status bar below them. A 2 x 6 grid of 100-pixel buttons fills y
        /// 140 and 240, followed by the weigh button at y 340 and the information area at y 430.
        /// </summary>
        private void Initialize()
        {
            weight = new Label() { Size = new Size(300, 75), Location = new Point(300, 25), Font = new Font("Arial", 52, FontStyle.Bold), TextAlign = ContentAlignment.BottomRight, FlatStyle = FlatStyle.System };

            weightStatus = new Label() { Text = "", ForeColor = Color.White, BackColor = Color.Red, Font = new Font("Arial", 18), Size = new Size(600, 40), Location = new Point(0, 100), TextAlign = ContentAlignment.MiddleCenter };

            doWeight = new Button() { Text = "WYKONAJ WAŻENIE 1", Font = new Font("Arial", 30, FontStyle.Bold), TextAlign = ContentAlignment.MiddleCenter, Location = new Point(0, 340), Size = new Size(600, 85), BackColor = Color.LightBlue, Enabled = true, FlatStyle = FlatStyle.Flat };
            doWeight.FlatAppearance.BorderColor = Color.LightGray;

            icon = new WeightingPanelIcon() { Size = new Size(300, 75), Location = new Point(0, 25) };

            information = new WeightingPanelInformation(this) { Location = new Point(0, 430), Size = new Size(600, 400) };

            panel.Controls.AddRange(new Control[] { weight, weightStatus, doWeight, icon, information });

            buttons = new Button[2, 6];

            for (int i = 0; i < 2; i++)
                for (int j = 0; j < 6; j++)
                {
                    buttons[i, j] = new Button();
                    buttons[i, j].Location = new Point(j * 100, 140 + i * 100);
                    buttons[i, j].Size = new Size(100, 100);
                    buttons[i, j].Text = texts[i, j];
                    buttons[i, j].FlatAppearance.BorderColor = Color.LightGray;
                    buttons[i, j].FlatStyle = FlatStyle.Flat;
                    // The tag is the flat index row * 6 + column, so the third button of the first
                    // row is 2 and the second button of the second row is 7.
                    buttons[i, j].Tag = (i * 6 + j);
                    buttons[i, j].Click += WeightingPanel_Click;
                    panel.Controls.Add(buttons[i, j]);
                }

        }
        WeightingPanelIcon icon;
        WeightingPanelInformation information;
        /// <summary>
        /// Dispatches on the tag: 0 opens manual entry, 1 and 7 select weighing 1 or 2, 2 zeroes
        /// the scale and 6 opens diagnostics; other buttons do nothing.
        /// </summary>
        private void WeightingPanel_Click(object sender, EventArgs e)
        {
            var button = (Button)sender;
            int tag = int.Parse(button.Tag.ToString());
            switch (tag)
            {
                case 0:
                    Manual();
                    break;
                case 1:
                    ChangeWeightingNo(1);
                    break;
                case 7:
                    ChangeWeightingNo(2);
                    break;
                case 2:
                    Reset();
                    break;
                case 6:
                    Diagnostics();
                    break;
                default:
                    break;
            }
        }

        #region WeightingPanel buttons function
        /// <summary>
        /// The weigh button and the reading loop are paused while the scale is zeroed, so no
        /// readings are raised during it.
        /// </summary>
        private void Reset()
        {
            this.doWeight.Enabled = false;
            uniwag.StopWeighting();
            uniwag.Reset();
            uniwag.StartWeighting();
            this.doWeight.Enabled = true;
        }

        private void Diagnostics()
        {
        }
        /// <summary>
        /// Offers weighing 2 in the dialog only when CanWeightTwo finds weighing 1 recorded. Any
        /// result other than Cancel is split on |@| into the weighing number and the weight.
        /// </summary>
        private void Manual()
        {
            string selectCommand = "SELECT 1 as v, 'Ważenie 1' as k";
            if (CanWeightTwo())
                selectCommand = selectCommand + " UNION ALL SELECT 2 as v, 'Ważenie 2' as k";

            string result = DialogHelper.MyInputBoxT(panel,
                "ComboBox|@|Currency",
                $"Numer ważenia|@|Waga w kg",
                $"Ważenie {weightingNo}|@|0",
                selectCommand);
            if (result != "Cancel")
            {
                var args = result.Split(new string[] { "|@|" }, StringSplitOptions.None);
                // A weighing number that cannot be read falls back to weighing 1; a weight that
                // cannot be read is not saved.
                if (!int.TryParse(args[0], out int weightNo))
                    weightNo = 1;
                if (!decimal.TryParse(args[1], out decimal parsedWeight))
                {
                    Messages.ShowMessage("Błąd. Nieprawidłowa waga", "Ważenie");
                    return;
                }
                // The value is parsed with the current culture and rounded half away from zero, so
                // 12.5 kg is stored as 13.
                int weight = (int)Math.Round(parsedWeight, MidpointRounding.AwayFromZero);
                ChangeWeightingNo(weightNo);
                OnWeight(weight, false);
            }
        }

        /// <summary>
        /// Does nothing when the number is unchanged; otherwise it also updates the weigh button
        /// caption.
        /// </summary>
        private void ChangeWeightingNo(int number)
        {
            if (weightingNo == number)
                return;
            weightingNo = number;
            doWeight.Text = $"WYKONAJ WAŻENIE {number}";
        }

        /// <summary>
        /// Enables the weighing 2 button only when weighing 1 exists. It switches to 2 when that is
        /// allowed and either force is set or the button was disabled until now, meaning weighing 1
        /// has just appeared. When weighing 2 is not allowed, it falls back to 1; in other cases
        /// the current choice is kept.
        /// </summary>
        private void UpdateWeightTwo(bool force = false)
        {
            bool canWeightTwo = CanWeightTwo();
            if ((force || !buttons[1, 1].Enabled) && canWeightTwo)
                ChangeWeightingNo(2);
            if (!canWeightTwo)
                ChangeWeightingNo(1);
            buttons[1, 1].Enabled = canWeightTwo;
        }

        /// <summary>
        /// True only when a wazenia row exists for this record with waga_1 set; with no row,
        /// ExecuteScalar gives null and the result is false.
        /// </summary>
        private bool CanWeightTwo()
        {
            using (var command = DbFactory.GetCommand(
                $"SELECT waga_1 IS NOT NULL FROM wazenia WHERE (id_table, name_table) = ({Controller.IdTable}, @name_table)"))
            {
                AddParameter(command, "name_table", Controller.NameTable);
                object result = command.ExecuteScalar();
                return result != null && (bool)result;
            }
        }
        #endregion

        /// <summary>
        /// Creates the controller for the record selected now, so each Open uses the current master
        /// row. If the port cannot open, the data is still drawn but no reading loop starts.
        /// </summary>
        public bool Open()
        {
            Controller = WeightingPanelControllerFactory.Create(ControlPanel);
            information.Redraw();
            UpdateWeightTwo(false);
            if (!uniwag.Open())
                return false;
            uniwag.StartWeighting();
            return true;
        }

        /// <summary>
        /// Stops the loop before closing the port of the shared scale.
        /// </summary>
        public void Close()
        {
            uniwag.StopWeighting();
            uniwag.Close();
        }
    }
}
