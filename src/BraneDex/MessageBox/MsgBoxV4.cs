/*
 * Declares the shared result, callback, button-set and style types for message box dialogs; it
 * holds no behaviour.
 */
using UnityEngine;
using UnityEngine.UI;

namespace BraneDex.MessageBox
{
	public enum DialogResult {
		/// <summary>
		/// Explicit codes: YES_OK is 0.
		/// </summary>
		YES_OK = 0, NO = 1, CANCEL = 2
	};

	public delegate void DialogResultMethod(int id, DialogResult result);

	public enum MsgBoxButtons {
		OK, OK_CANCEL, YES_NO, YES_NO_CANCEL
	};

	public enum MsgBoxStyle {
		Information, Question, Warning, Error, Custom
	};

}
