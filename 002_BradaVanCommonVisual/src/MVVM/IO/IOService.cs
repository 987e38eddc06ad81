/*
 * Declares the user dialogs a caller can ask for: picking a folder or files, showing messages and
 * errors, and reading a string from the user. The two enums name the button sets a message can
 * offer and the answers a user can give.
 */
using System.Collections.Generic;

namespace BradaVan.Common.Visual.MVVM.IO;

public interface IOService
{
  string GetFolderFromUserToOpen(string defaultPath = null);
  string GetFileFromUserToSave(string defaultPath, string defaultExt, string filter);
  string GetFileFromUserToOpen(string defaultPath, string defaultExt, string filter);
  string[] GetFilesFromUserToOpen(string defaultPath, string defaultExt, string filter);
  void ShowMessageToUser(List<string> messages, string caption);
  void ShowMessageToUser(string msg, string caption, SyMessageType msgType = SyMessageType.OK);
  void ShowErrorMessage(string errorMessage);
  bool GetStringFromUser(out string enteredString, string title = "",
                         string prompt = "Please enter:", string defaultText = "",
                         nint wndHandle = default);
}

public enum SyMessageType
{
  OK,
  OKCancel,
  /// <summary>
  /// Value 2 is skipped, so YesNo, which follows, is 4.
  /// </summary>
  YesNoCancel = 3,
  YesNo,
}

public enum SyMessageResult
{
  None,
  OK,
  Cancel,
  /// <summary>
  /// Values 3 to 5 are skipped, so No, which follows, is 7.
  /// </summary>
  Yes = 6,
  No
}
