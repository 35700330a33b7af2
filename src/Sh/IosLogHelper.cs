/*
 * Holds a log hook whose body is empty, so calls do nothing.
 */
using UnityEngine;

namespace Sh {
  public class IosLogHelper : MonoBehaviour {
    public static void LogToiOS(string logString, string stackTrace, LogType type) {
    }
  }
}
