/*
 * Declares a disposable driver for a weighing device: Open, which returns a bool, and Close
 * bracket a session. Command members drive the display, buzzer, keyboard, touch screen, channels
 * and digital or analog outputs, and ReadWeight returns one UniwagWeightResponse. StartWeighting
 * and StopWeighting are separate calls, and the WeightChanged event passes a UniwagWeightResponse
 * to subscribers.
 */
using System;

namespace Eden.Src.Gui.Controls.Weight {
    public interface IUniwag : IDisposable {
        bool Open();
        void Close();

        void ClearAlibiMemory();

        UniwagPowerStatus ReadPowerSupplyAndBatteryLevels(bool milivolts);

        void SetAnalogOutput(string dac);

        void SetAutomaticKeyPressedTransmission(bool enable);

        void SetBaudRate(bool permanently, int value);

        void Beep(int acousticIndex, int timeInMiliseconds);

        void TurnBuzzerOff();

        void ActivateBuzzer();

        void Clear();

        void ChangeWeighingChannel(int channel);

        void CmdOff();

        void CmdReset();

        void CmdSave();

        void CmdSetup();

        void SetMessageTimeDisplaying(int timeInMiliseconds);

        void ShowMessage(string message);

        void ClearKeyboardBuffer();

        void Ok();

        void Freeze();

        int GetUserValue();

        int ReadDigitalInput(int index);

        void SetKeyboard(bool enable);

        void SetTouchScreen(bool enable);

        void KeyPress(string keyCode);

        void ReleaseKey();

        void SwitchMainWeightDisplay();

        void SetDigitalOutput(int index, int value);

        void Reset();

        UniwagWeightResponse ReadWeight();

        event Action<UniwagWeightResponse> WeightChanged;

        /// <summary>
        /// Both message methods turn a status enum, UniwagWeightError or UniwagWeightState, into
        /// display text.
        /// </summary>
        string GetMessageFromError(UniwagWeightError error);

        string GetMessageFromWeight(UniwagWeightState state);

        void StopWeighting();

        void StartWeighting();
    }
}
