using System;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace sylaRix.Components;

/// <summary>
/// The fields group of a "Send to AI" action's properties: whether the listing's pictures and
/// description travel with the request.
/// </summary>
public sealed class SendPromptFieldsControl : GroupControl
{
    private const int RowHeight = 22;
    private const int SidePadding = 10;
    private const int TopPadding = 4;

    /// <summary>Room for the group's own caption.</summary>
    private const int CaptionHeight = 22;

    private readonly CheckEdit _chkSendPictures;
    private readonly CheckEdit _chkSendDescription;

    private bool _suppressChanged;

    /// <summary>
    /// The user changed either option. <see cref="SetOptions"/> does not raise it, so the controls can be
    /// restored from a filter without reporting a change.
    /// </summary>
    public event EventHandler OptionsChanged;
    
    public SendPromptFieldsControl()
    {
        Text = "Send Prompt Fields";

        _chkSendPictures = CreateOption(
            "Send pictures",
            "Attaches the listing's photos to the request. Photos are the expensive part of an AI call — turn this off for an imageless, cheaper request.");

        _chkSendDescription = CreateOption(
            "Send description",
            "Sends the listing's full description. Large — it can dominate the request.");

        // The boxes dock to the top, so the one added last sits uppermost: pictures shows above
        // description.
        Controls.Add(_chkSendDescription);
        Controls.Add(_chkSendPictures);


        // The initializer of _showPictures has already run by the time the constructor body
        // starts, so this reads true.
        _chkSendPictures.Visible = _showPictures;

        // The padding must be set before PreferredHeight is read, because the height includes it.
        Padding = new System.Windows.Forms.Padding(SidePadding, TopPadding, SidePadding, TopPadding);

        Height = PreferredHeight;
    }

    public bool ShowPictures
    {
        get => _showPictures;
        set
        {
            _showPictures = value;
            _chkSendPictures.Visible = value;

            // The height is worked out again, so hiding the pictures row shrinks the group by one
            // row.
            Height = PreferredHeight;
        }
    }

    // Not derived from the control's visibility, which is false until it is on screen.
    private bool _showPictures = true;

    public bool SendPictures
    {
        get => _chkSendPictures.Checked;
        set => _chkSendPictures.Checked = value;
    }

    public bool SendDescription
    {
        get => _chkSendDescription.Checked;
        set => _chkSendDescription.Checked = value;
    }

    /// <summary>
    /// The height the group needs for its caption and the rows it shows.
    /// </summary>
    /// <remarks>
    /// Counts rows from <see cref="ShowPictures"/> rather than the controls' visibility, which is false
    /// until the control is on screen.
    /// </remarks>
    public int PreferredHeight
    {
        get
        {
            int rows = ShowPictures ? 2 : 1;

            // Example: with both rows shown and padding of 4 top and bottom, the height is 2 × 22
            // + 4 + 4 + 22 = 74.
            return rows * RowHeight + Padding.Top + Padding.Bottom + CaptionHeight;
        }
    }

    /// <summary>Reads an action's stored options back into the controls without raising <see cref="OptionsChanged"/>.</summary>
    public void SetOptions(bool sendPictures, bool sendDescription)
    {
        // Reset in finally, so a throw from a setter cannot leave OptionsChanged muted for good.
        _suppressChanged = true;

        try
        {
            _chkSendPictures.Checked = sendPictures;
            _chkSendDescription.Checked = sendDescription;
        }
        finally
        {
            _suppressChanged = false;
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            _chkSendPictures.Dispose();
            _chkSendDescription.Dispose();
        }

        base.Dispose(disposing);
    }
    
    /// <summary>
    /// Enables or disables both options.
    /// </summary>
    /// <param name="editable"></param>
    public void SetEditable(bool editable)
    {
        _chkSendPictures.Enabled = editable;
        _chkSendDescription.Enabled = editable;
    }

    /// <summary>
    /// A check box docked to the top of the group, checked by default and wired to
    /// <see cref="OptionsChanged"/>.
    /// </summary>
    private CheckEdit CreateOption(string caption, string hint)
    {
        var check = new CheckEdit
        {
            Dock = System.Windows.Forms.DockStyle.Top,
            Height = RowHeight,
            Text = caption,
            Checked = true,
        };

        // HTML drawing is switched on for the caption.
        check.Properties.AllowHtmlDraw = DefaultBoolean.True;
        check.ToolTip = hint;

        check.CheckedChanged += (_, _) =>
        {
            if (!_suppressChanged)
            {
                OptionsChanged?.Invoke(this, EventArgs.Empty);
            }
        };

        return check;
    }
}
