/*
 * Evaluates a CheckerCase by walking its checkers in list order and stopping at the first one that
 * fails; an empty list passes. The four entry points differ only in what they do on failure: show
 * a warning message, open the checker's dialog (falling back to the message), do nothing, or
 * return the message.
 */
using Sh.UnityUI.GuiSystem;

namespace Sh.Checkers {
	using System;

	public static class ComplexChecker {
		public static bool CheckAndShowNotification(CheckerCase checkerCase) {
			foreach (ISingleChecker singleChecker in checkerCase.Checkers) {
				if (singleChecker.Check()) {
					continue;
				}

                Main.Instance.GuiManager.ShowMessage(singleChecker.GetNotificationMessage(), ColorUtils.Warning);
				return false;
			}
			return true;
		}

		public static bool CheckAndShowDialog(CheckerCase checkerCase, Action successCallback) {
			foreach (ISingleChecker singleChecker in checkerCase.Checkers) {
				if (singleChecker.Check()) {
					continue;
				}

                if (singleChecker.HasDialog()) {
                    // The dialog receives successCallback, but the method still returns false.
                    singleChecker.ShowDialog(successCallback);
                } else {
                    Main.Instance.GuiManager.ShowMessage(singleChecker.GetNotificationMessage(), ColorUtils.Warning);
                }

                return false;
			}
			return true;
		}

		public static bool Check(CheckerCase checkerCase) {
			foreach (var singleChecker in checkerCase.Checkers) {
				if (singleChecker.Check()) {
					continue;
				}

				return false;
			}
			return true;
		}

		public static string GetRestrictMessage(CheckerCase checkerCase) {
			foreach (ISingleChecker singleChecker in checkerCase.Checkers) {
				if (singleChecker.Check()) {
					continue;
				}
				return singleChecker.GetNotificationMessage();
			}

			// An empty string means every checker passed.
			return string.Empty;
		}
	}
}
