/*
 * Keeps the application's settings objects in memory and moves each to or from its own XML file
 * under one settings directory with DataContractSerializer. LoadAllSettings runs the loaders in a
 * fixed order, and for the files read directly here a missing file leaves the in-memory value in
 * place. Failures loading the main settings and chat users are raised through the ErrorHandler
 * event. The account and default-operation loaders and every save let exceptions reach the caller.
 * Saves write indented UTF-8 without a byte order mark, and two methods emit small JavaScript
 * files into ./assets from numeric settings.
 */
using System;
using System.Text;
using System.IO;			// for FileStream
using System.Runtime.Serialization;	// for Serialize/Deserialize
using System.Xml;			// for XmlWriter/XmlReader

using ZennoFen;
using TE3BaseLibraries.Enums.Root;

namespace TE3BaseLibraries
{
  /// <summary>
  /// Owns every settings file under rootSettingsDir; the file names are relative and simply
  /// appended to that directory.
  /// </summary>
  public class TE3RootSettings
  {
    /// <summary>
    /// LoadMainSettingsFrom replaces this object on success, so references to the old instance
    /// taken earlier keep the old values.
    /// </summary>
    public TE3AllSettings Settings { get; set; } = new TE3AllSettings();
    private const string ChatUserDataDir = @"./users/";
    /// <summary>
    /// Joined by plain concatenation, so it needs a trailing separator: "./settings" would give
    /// "./settings./users/".
    /// </summary>
    public readonly string rootSettingsDir;
    public TE3TwitchChatUserDataList te3ChatUserDataList = new TE3TwitchChatUserDataList();

    private const string CustomUserGroupFile = @"./customusergroup.xml";
    public TE3CustomUserGroups customUserGroup = new TE3CustomUserGroups();

    public TE3TriggerLineSettings Triggers { get; set; } = new TE3TriggerLineSettings();

    private const string MainTwitchAccountFile = @"./mainaccount.xml";
    private const string SubTwitchAccountFile = @"./subaccount.xml";

    public TE3Operation DefaultOperation { get; set; } = new TE3Operation();

    /// <summary>
    /// Empty instances stand in until a load succeeds; when an account file is missing the instance
    /// stays as it is.
    /// </summary>
    public TwitchUserAndToken mainTwitchAccount = new TwitchUserAndToken();
    public TwitchUserAndToken subTwitchAccount = new TwitchUserAndToken();

    private readonly string rootSaveFile = @"./rootsettings.xml";

    private readonly string defaultOpeFile = @"./defaultoperation.xml";
    public readonly string saveActivitiesTemplateFile = @"./SaveActivitiesTemplate.txt";
    public readonly string saveActivitiesFolder = @"./activitylog/";
    public readonly string saveScreenShotFolder = @"./screenshots/";
    /// <summary>
    /// settingsDir is stored as given, so a relative path resolves against the working directory at
    /// each file access.
    /// </summary>
    public TE3RootSettings(string settingsDir)
    {
      rootSettingsDir = settingsDir;
      // Chat user load errors are forwarded to this class's ErrorHandler as UserLoadError.
      te3ChatUserDataList.ErrorReporter += new TE3TwitchChatUserDataList.ErrorHandler(Te3ChatUserDataList_ErrorReporter);
    }
    public TE3RootSettings()
    {
      rootSettingsDir = @"./settings/";
      te3ChatUserDataList.ErrorReporter += new TE3TwitchChatUserDataList.ErrorHandler(Te3ChatUserDataList_ErrorReporter);
    }
    /// <summary>
    /// The account and default-operation loaders rethrow, so an unreadable account file stops this
    /// method before LoadTriggers runs. A bad main settings file does not stop it, because that
    /// loader reports the error instead of throwing.
    /// </summary>
    public void LoadAllSettings()
    {
      // Order matters: the default operation is loaded inside LoadTriggers, after the accounts.
      LoadMainSettings();
      LoadChatUserData();
      LoadCustomUserGroup();

      LoadMainTwitchAccount();
      LoadSubTwitchAccount();

      LoadTriggers();
    }

    private void LoadTriggers()
    {
      // Concatenation yields paths such as "./settings/./triggers.xml", which the file system
      // resolves normally.
      Triggers.LoadFrom(rootSettingsDir + @"./triggers.xml");
      // Runs only if Triggers.LoadFrom returns normally.
      LoadDefaultOperation();
    }
    private void LoadDefaultOperation()
    {
      String fname = rootSettingsDir + defaultOpeFile;
      XmlReader r = null;
      try
      {
        // Without a file, DefaultOperation keeps its current value, initially a fresh
        // TE3Operation.
        if (File.Exists(fname) == false)
        {
          return;
        }

        DataContractSerializer ser = new DataContractSerializer(typeof(TE3Operation));
        r = XmlReader.Create(fname);

        // A file whose root element does not match the TE3Operation contract makes the serializer
        // throw, and the exception reaches the caller.
        DefaultOperation = (TE3Operation)ser.ReadObject(r);
        r.Close();
      }
      catch { throw; }
      finally
      {
        // Closes the reader also when ReadObject throws, so the file is not left open.
        if (r != null)
        {
          r.Close();
        }
      }
    }
    /// <summary>
    /// DefaultOperation is updated before writing, so the in-memory copy changes even if the save
    /// throws.
    /// </summary>
    public void SaveDefaultOperation(TE3Operation ope)
    {
      DefaultOperation = ope;
      SaveDefaultOperation();
    }
    public void SaveDefaultOperation()
    {
      String fname = rootSettingsDir + defaultOpeFile;
      XmlWriter w = null;
      try
      {
        DataContractSerializer ser = new DataContractSerializer(typeof(TE3Operation));
        XmlWriterSettings settings = new XmlWriterSettings();

        // false omits the UTF-8 byte order mark from the file.
        settings.Encoding = new UTF8Encoding(false);
        settings.Indent = true;

        // XmlWriter.Create overwrites an existing file but does not create folders;
        // rootSettingsDir exists once LoadChatUserData has run, since creating the users folder
        // also creates its parent.
        w = XmlWriter.Create(fname, settings);

        ser.WriteObject(w, DefaultOperation);
        w.Close();
      }
      catch { throw; }
      finally
      {
        if (w != null)
        {
          w.Close();
        }
      }
    }
    public void LoadMainTwitchAccount()
    {
      String fname = rootSettingsDir + MainTwitchAccountFile;
      XmlReader r = null;
      try
      {
        if (File.Exists(fname) == false)
        {
          return;
        }

        DataContractSerializer ser = new DataContractSerializer(typeof(TwitchUserAndToken));
        r = XmlReader.Create(fname);

        // The loaded object replaces mainTwitchAccount entirely rather than copying fields into
        // it.
        mainTwitchAccount = (TwitchUserAndToken)ser.ReadObject(r);
        r.Close();
      }
      catch { throw; }
      finally
      {
        if (r != null)
        {
          r.Close();
        }
      }
    }
    public void SaveMainTwitchAccount()
    {
      String fname = rootSettingsDir + MainTwitchAccountFile;
      XmlWriter w = null;
      try
      {
        DataContractSerializer ser = new DataContractSerializer(typeof(TwitchUserAndToken));
        XmlWriterSettings settings = new XmlWriterSettings();

        settings.Encoding = new UTF8Encoding(false);
        settings.Indent = true;

        w = XmlWriter.Create(fname, settings);

        // Writes whatever mainTwitchAccount holds at call time, including a default empty instance
        // if nothing was loaded.
        ser.WriteObject(w, mainTwitchAccount);
        w.Close();
      }
      catch { throw; }
      finally
      {
        if (w != null)
        {
          w.Close();
        }
      }
    }
    public void LoadSubTwitchAccount()
    {
      String fname = rootSettingsDir + SubTwitchAccountFile;
      XmlReader r = null;
      try
      {
        if (File.Exists(fname) == false)
        {
          return;
        }

        DataContractSerializer ser = new DataContractSerializer(typeof(TwitchUserAndToken));
        r = XmlReader.Create(fname);

        // Same pattern as the main account: a missing file returns early and read errors
        // propagate.
        subTwitchAccount = (TwitchUserAndToken)ser.ReadObject(r);
        r.Close();
      }
      catch { throw; }
      finally
      {
        if (r != null)
        {
          r.Close();
        }
      }
    }
    public void SaveSubTwitchAccount()
    {
      String fname = rootSettingsDir + SubTwitchAccountFile;
      XmlWriter w = null;
      try
      {
        DataContractSerializer ser = new DataContractSerializer(typeof(TwitchUserAndToken));
        XmlWriterSettings settings = new XmlWriterSettings();

        settings.Encoding = new UTF8Encoding(false);
        settings.Indent = true;

        w = XmlWriter.Create(fname, settings);

        ser.WriteObject(w, subTwitchAccount);
        w.Close();
      }
      catch { throw; }
      finally
      {
        if (w != null)
        {
          w.Close();
        }
      }
    }

    public void LoadChatUserData()
    {
      // The folder is made first, so a new viewer's record is saved beside the settings on a
      // fresh install too.
      Directory.CreateDirectory(rootSettingsDir + ChatUserDataDir);
      te3ChatUserDataList.LoadDir(rootSettingsDir + ChatUserDataDir);
    }
    /// <summary>
    /// The list's sender is passed on unchanged, so subscribers get the chat user list as sender
    /// here but this object for main settings errors.
    /// </summary>
    private void Te3ChatUserDataList_ErrorReporter(object sender, TE3TwitchChatUserDataList.ErrorObject eo)
    {
      // The option text is appended straight after the message without a separator.
      ErrorHandler?.Invoke(sender, new ErrorReporter() {
        Code = ErrorReporter.ErrorCode.UserLoadError,
        ErrorMessage = eo.E.Message + eo.OptionText,
        StackTrace = eo.E.StackTrace
      });
    }
    public void LoadCustomUserGroup()
    {

      // Reads "customusergroup.xml" in rootSettingsDir; how a missing or invalid file is handled
      // rests with LoadFrom.
      customUserGroup.LoadFrom(rootSettingsDir + CustomUserGroupFile);
    }
    /// <summary>
    /// Unlike the other loaders, errors here are reported through ErrorHandler instead of thrown,
    /// so startup continues with the previous Settings.
    /// </summary>
    public void LoadMainSettingsFrom(string fname)
    {
      XmlReader r = null;
      try
      {
        if (File.Exists(fname) == false)
        {
          return;
        }
        // Settings.GetType() takes the runtime type of the current object, so the contract used
        // matches what SaveMainSettingsAs writes for the same object.
        DataContractSerializer ser = new DataContractSerializer(Settings.GetType());
        r = XmlReader.Create(fname);
        // Settings is assigned only after ReadObject returns, so a failed read leaves the previous
        // object.
        Settings = (TE3AllSettings)ser.ReadObject(r);
        r.Close();
        return;
      }
      catch (Exception e)
      {
        ErrorHandler?.Invoke(this, new ErrorReporter() {
          Code = ErrorReporter.ErrorCode.MainSettingsLoadError,
          ErrorMessage = e.Message,
          StackTrace = e.StackTrace
        });
      }
      finally
      {
        if (r != null)
        {
          r.Close();
        }
      }
    }
    /// <summary>
    /// fname is used as given, without rootSettingsDir, so this can write to any path;
    /// SaveMainSettings passes the usual file.
    /// </summary>
    public void SaveMainSettingsAs(string fname)
    {
      XmlWriter w = null;
      try
      {
        DataContractSerializer ser = new DataContractSerializer(Settings.GetType());
        XmlWriterSettings settings = new XmlWriterSettings();

        settings.Encoding = new UTF8Encoding(false);
        settings.Indent = true;

        w = XmlWriter.Create(fname, settings);

        ser.WriteObject(w, Settings);
        w.Close();
      }
      catch { throw; }
      finally
      {
        if (w != null)
        {
          w.Close();
        }
      }
    }

    public void SaveMainSettings()
    {

      SaveMainSettingsAs(rootSettingsDir + rootSaveFile);
    }

    public void LoadMainSettings()
    {
      LoadMainSettingsFrom(rootSettingsDir + rootSaveFile);
    }

    /// <summary>
    /// Invoked with ?., so errors reported while nobody is subscribed are not delivered anywhere.
    /// </summary>
    public event RootErrorHandler ErrorHandler;
    public delegate void RootErrorHandler(object sender, ErrorReporter errorReporter);
    public class ErrorReporter
    {
      /// <summary>
      /// Of these codes, only MainSettingsLoadError and UserLoadError are raised in this class.
      /// </summary>
      public enum ErrorCode
      {
        GeneralError,
        MainSettingsLoadError,
        UserLoadError,
        CustomUserLoadError,
        MainTwitchAccountLoadError,
        SubTwitchAccountLoadError,
        TriggerLoadError
      }
      public ErrorCode Code;
      public string ErrorMessage { get; set; }
      public string StackTrace { get; set; }
    }

    /// <summary>
    /// Writes nothing when no port is stored, leaving any existing file as is.
    /// </summary>
    public void SaveTE3PortOnJS()
    {
      decimal? port = Settings.GetSettings(Decimals.TE3WSPort);
      if(port!=null)
      {
        // Writes relative to the working directory, not rootSettingsDir, for the overlay script to
        // read.
        System.IO.File.WriteAllText(@"./assets/te3port.js", "port = " + ((decimal)port).ToString() + @";");
      }
    }
    public void SaveTE3PresetOnJS()
    {
      // Defaults of 50 images and size 30 are used when the settings are absent.
      decimal cnt = Settings.GetSettings(Decimals.PresetImageCount) ?? 50;
      decimal size = Settings.GetSettings(Decimals.PresetImageSize) ?? 30;
      // With neither setting present the file reads "presetCount = 50;" and "presetSize = 30;" on
      // two lines joined by CRLF; it is written even when both values are defaults.
      System.IO.File.WriteAllText(@"./assets/preset.js", "presetCount = " + cnt.ToString() + ";\r\npresetSize = " + size.ToString() + ";");
    }
  }
}
