/*
 * Runs an update check against a URL, gated by values stored under a per-user registry subkey, and
 * reports the result through a dialog or a message box. CheckProduct decides from the registry
 * whether to skip the check, records the current UTC time and starts an asynchronous download. The
 * completion handler parses the XML reply and shows the new-version dialog, a "no update" message
 * or an error message, then raises CheckCompleted. Closing the dialog writes its checkbox state
 * back to the same registry value that CheckProduct reads to decide whether checks are enabled.
 */
using Welrizo.Common.Serialization;
using Welrizo.Mvc.Models;
using Welrizo.WinForms.Dialogs;
using Microsoft.Win32;
using Serilog;
using System;
using System.Net;
using System.Windows.Forms;

namespace IISCrypto.Main;

public class CheckForUpdates
{
  #region PRIVATE FIELDS

  private CheckForUpdatesDialog checkForUpdatesDialog;

  private WebClient webClient;

  private string registrySubKey;

  private string checkForUpdatesKey;

  private string lastCheckForUpdatesKey;

  /// <summary>
  /// Minimum days between unforced checks; for example, 7 with a last check on day 1 skips every
  /// call until day 8.
  /// </summary>
  private int lastCheckOffsetDays;

  /// <summary>
  /// When set, both registry gates are bypassed, and a "no new version" result is shown to the user
  /// instead of only logged.
  /// </summary>
  private bool forceCheck;

  #endregion PRIVATE FIELDS

  #region PUBLIC CONSTRUCTORS

  public CheckForUpdates(
    string registrySubKey,
    string checkForUpdatesKey,
    string lastCheckForUpdatesKey,
    int lastCheckOffsetDays,
    bool forceCheck)
  {
    this.checkForUpdatesDialog = new CheckForUpdatesDialog();
    this.checkForUpdatesDialog.FormClosed += new
      FormClosedEventHandler(CheckForUpdatesDialog_FormClosed);
    this.webClient = new WebClient();
    this.webClient.DownloadStringCompleted += new
      DownloadStringCompletedEventHandler(WebClient_DownloadStringCompleted);
    this.registrySubKey = registrySubKey;
    this.checkForUpdatesKey = checkForUpdatesKey;
    this.lastCheckForUpdatesKey = lastCheckForUpdatesKey;
    this.lastCheckOffsetDays = lastCheckOffsetDays;
    this.forceCheck = forceCheck;
  }

  #endregion PUBLIC CONSTRUCTORS

  #region PUBLIC EVENTS

  public event EventHandler CheckCompleted;

  #endregion PUBLIC EVENTS

  #region PRIVATE METHODS

  /// <summary>
  /// Stores the checkbox as 0 or 1, which is the value CheckProduct compares against 1; any
  /// registry failure is silently ignored.
  /// </summary>
  private void CheckForUpdatesDialog_FormClosed(object sender, FormClosedEventArgs e)
  {
    try
    {
      using (var key = Registry.CurrentUser.CreateSubKey(registrySubKey))
      {
        key.SetValue(
          this.checkForUpdatesKey,
          Convert.ToInt32(
            this.checkForUpdatesDialog.ckbCheckForUpdates.Checked));
      }
    }
    catch {}
  }

  private void WebClient_DownloadStringCompleted(
    object sender,
    DownloadStringCompletedEventArgs e)
  {
    try
    {
      if (e.Error == null)
      {
        var response = Serializer.XmlStringToObject<UpdateServer.Server.Models.CheckForUpdatesResponse>(e.Result);

        if (response != null && response.NewVersionAvailable)
        {
          Log.Information("New version available {CheckForUpdateNewVersion}", response.Version);
          using (var key = Registry.CurrentUser.CreateSubKey(registrySubKey))
          {
            // A missing value defaults to 1, so the box starts checked; the int cast expects the
            // value to have been stored as an integer.
            this.checkForUpdatesDialog.ckbCheckForUpdates.Checked = (int)key.GetValue(this.checkForUpdatesKey, 1) == 1;
          }
          this.checkForUpdatesDialog.lblNewVersion.Text = string.Format(Welrizo.WinForms.Properties.Resources.NewVersionFound, response.Name);
          this.checkForUpdatesDialog.llblUpdateUrl.Text = response.DownloadUrl;
          this.checkForUpdatesDialog.Show();
        }
        else
        {
          Log.Information("No new version found");
          if (forceCheck)
          {
            MessageBox.Show(
              Welrizo.WinForms.Properties.Resources.NoUpdateFoundText,
              Welrizo.WinForms.Properties.Resources.NoUpdateFoundCaption,
              MessageBoxButtons.OK,
              MessageBoxIcon.Information);
          }
        }
      }
      else
      {
        // This fallback message, with 0 as the code, is shown for non-web errors or when no
        // further detail can be read.
        var errMsg = string.Format(
          Welrizo.WinForms.Properties.Resources.CheckForUpdatesErrorText,
          e.Error.Message,
          0);
        if (e.Error is WebException ex)
        {
          try
          {
            Log.Error(ex, "Check for updates error");
            // With a response body, the server's error code is parsed from it and replaces the
            // fallback only when parsing gives a result; with no response, the WebException status
            // is used instead.
            if (ex.Response is not null)
            {
              using (ex.Response)
              {
                var error = Serializer.XmlStreamToObject<ErrorCodeResource>(ex.Response.GetResponseStream());
                if (error is not null)
                {
                  errMsg = string.Format(
                    Welrizo.WinForms.Properties.Resources.CheckForUpdatesErrorText,
                    ex.Message,
                    error.Code);
                }
              }
            }
            else
            {
              errMsg = string.Format(
                Welrizo.WinForms.Properties.Resources.CheckForUpdatesErrorText,
                ex.Message,
                ex.Status);
            }
          }
          catch (Exception ex2)
          {
            // A failure while reading error details is logged, and the message built so far is
            // still shown.
            Log.Error(ex2, "Check for updates error");
          }
        }
        MessageBox.Show(
          errMsg,
          Welrizo.WinForms.Properties.Resources.CheckForUpdatesErrorCaption,
          MessageBoxButtons.OK,
          MessageBoxIcon.Error);
      }
    }
    catch (Exception ex)
    {
      Log.Error(ex, "Check for updates error");
    }

    // Reached after every outcome, including exceptions caught above, so listeners always hear
    // that the download finished.
    CheckCompleted?.Invoke(sender, new EventArgs());
  }

  #endregion PRIVATE METHODS

  #region PUBLIC METHODS

  public void CheckProduct(string url)
  {
    try
    {
      using (var key = Registry.CurrentUser.CreateSubKey(registrySubKey))
      {
        if (!forceCheck)
        {
          // A missing value counts as 1, so checks stay enabled until the dialog stores 0.
          if ((int)key.GetValue(this.checkForUpdatesKey, 1) != 1)
          {
            this.CheckCompleted?.Invoke(null, new EventArgs());
            return;
          }

          DateTime lastCheckDate;
          // A missing or unparsable value leaves DateTime.MinValue, which always passes the date
          // gate below and lets the check run.
          DateTime.TryParse(
            (string)key.GetValue(this.lastCheckForUpdatesKey),
            out lastCheckDate);
          // For example, a last check 2 days ago with an offset of 7 puts the threshold 5 days
          // ahead, so this call is skipped.
          if (lastCheckDate.AddDays(this.lastCheckOffsetDays) > DateTime.UtcNow)
          {
            this.CheckCompleted?.Invoke(null, new EventArgs());
            return;
          }
        }

        // The timestamp is written before the download starts, so a download that later fails
        // still counts as the last check.
        key.SetValue(this.lastCheckForUpdatesKey, DateTime.UtcNow.ToString());
      }

      Log.Information("Checking for updates");
      this.webClient.DownloadStringAsync(new Uri(url));
    }
    catch (Exception ex)
    {
      Log.Error(ex, "Check for updates error");
      this.CheckCompleted?.Invoke(null, new EventArgs());
    }
  }

  #endregion PUBLIC METHODS
}
