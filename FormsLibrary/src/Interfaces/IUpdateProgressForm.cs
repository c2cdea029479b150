/*
 * Disposable progress form with two bars, total and current, each set through a value method and a
 * maximum method, plus a status label.
 */
using System;
using System.Windows.Forms;

namespace FormsLibrary.Interfaces
{
    public interface IUpdateProgressForm : IDisposable
    {
        void ChangeTotalProgressValue(int value);
        void ChangeTotalProgressMaxValue(int maxValue);

        void ChangeCurrentProgressrValue(int value);
        void ChangeCurrentProgressMaxValue(int maxValue);

        void ChangeStatusLabelText(string text);

        void Show();
        void Close();
        DialogResult ShowDialog();
    }
}
