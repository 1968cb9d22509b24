using TE3BaseLibraries;
using TE3BaseLibraries.Enums.Ope;
using System;
using System.Windows.Forms;

#pragma warning disable CA1416
namespace PrireZo
{
	partial class TE3OperationSettingsControl:UserControl
	{

	    //UI Change
	    void CheckBoxUrlWithinTanu_CheckedChanged(object sender, EventArgs e)
	    {
	        if (CheckBoxUrlWithinTanu.Checked)
	        {
	            ComboBoxURLMethod.Enabled = true;
	            TableLayoutPanelURLArgs.Enabled = true;
	        }
	        else
	        {
	            ComboBoxURLMethod.Enabled = false;
	            TableLayoutPanelURLArgs.Enabled = false;
	        }
	    }

	    //UI Control
	    void ComboBoxURLMethod_SelectedIndexChanged(object sender, EventArgs e)
	    {
	        var button = ButtonURLArgsGenerate;
	        if (Enum.TryParse(ComboBoxURLMethod.Text, true, out URLMethodType type))
	        switch(type)
	        {
	            case URLMethodType.GET:
	                button.Enabled = false;
	                this.StatusBarUpdater?.Invoke(this, L13n.Tp("StatusBar", "Access URL by GET method in PrisaVo3 without showing in Browser source."));
	                break;
	            case URLMethodType.POST:
	                button.Enabled = false;
	                this.StatusBarUpdater?.Invoke(this, L13n.Tp("StatusBar", "Access URL by POST method in PrisaVo3 without showing in Browser source."));
	                break;
	            case URLMethodType.PNGTuberPlusTanu:
	                button.Enabled = true;
	                this.StatusBarUpdater?.Invoke(this, L13n.Tp("StatusBar", "Post JSON object to PNGTuberPlusTanu in PrisaVo3 ignoring URL section."));
	                break;
	        }
	    }

	    //UI Control
	    void ComboBoxTwitchCommandType_SelectedIndexChanged(object sender, EventArgs e)
	    {
	        var targetLabel = LabelTwitchCommandTarget;
	        var targettextbox = TextBoxTwitchCommandTarget;
	        var selectbutton = ButtonTwtichCommandAssingButton;
	        var combo = ComboBoxTwitchCommandManagableCPList;
	        var number = LabelTwitchCommandOptionalNumber;
	        var numeric = NumericUpDownTwitchCommandOptionalNumber;
	        var option = LabelTwitchCommandOption;
	        var text = TextBoxTwitchCommandOptionalText;
	        var choice = ButtonTwitchCommandChoiceMaker;
	        var color = ComboBoxColorForAnnounce;
	        var status = TableLayoutPanelTwitchCommandCPRStatus;
	        var optioning = LabelTwitchCommandCMDTargetOption;
	        choice.Enabled = false;
	        switch(ComboBoxTwitchCommandType.Text)
	        {
	            case "Announce":
	                targetLabel.Text = L13n.Tp("Operation Settings Control Twitch", "Command Target");
	                targettextbox.Enabled = false;
	                selectbutton.Enabled = false;
	                combo.Enabled = false;
	                number.Text = L13n.Tp("Operation Settings Control Twitch", "Optional Number");
	                numeric.Enabled = false;
	                option.Text = L13n.Tp("Operation Settings Control Twitch", "Anounce Text");
	                text.Enabled = true;
	                color.Enabled = true;
	                status.Enabled = false;
	                optioning.Text = L13n.Tp("Operation Settings Control Twitch", "Target Option");
	                this.StatusBarUpdater?.Invoke(this, L13n.Tp("StatusBar", "Send an announce command to twitch server."));
	                break;
	            case "Wisper":
	                targetLabel.Text = L13n.Tp("Operation Settings Control Twitch", "Target User ID (exp, %loginid%)");
	                targettextbox.Enabled = true;
	                selectbutton.Enabled = false;
	                combo.Enabled = false;
	                number.Text = L13n.Tp("Operation Settings Control Twitch", "Optional Number");
	                numeric.Enabled = false;
	                option.Text = L13n.Tp("Operation Settings Control Twitch", "Wisper Text");
	                text.Enabled = true;
	                color.Enabled = false;
	                status.Enabled = false;
	                optioning.Text = L13n.Tp("Operation Settings Control Twitch", "Target Option");
	                this.StatusBarUpdater?.Invoke(this, L13n.Tp("StatusBar", "Send a wisper on twitch chat."));
	                break;
	            case "AddMod":
	                targetLabel.Text = L13n.Tp("Operation Settings Control Twitch", "Target User ID (exp, %loginid%)");
	                targettextbox.Enabled = true;
	                selectbutton.Enabled = false;
	                combo.Enabled = false;
	                number.Text = L13n.Tp("Operation Settings Control Twitch", "Optional Number");
	                numeric.Enabled = false;
	                option.Text = L13n.Tp("Operation Settings Control Twitch", "Optional Text");
	                text.Enabled = false;
	                color.Enabled = false;
	                status.Enabled = false;
	                optioning.Text = L13n.Tp("Operation Settings Control Twitch", "Target Option");
	                this.StatusBarUpdater?.Invoke(this, L13n.Tp("StatusBar", "Add a new moderator on your channel."));
	                break;
	            case "UnMod":
	                targetLabel.Text = L13n.Tp("Operation Settings Control Twitch", "Target User ID (exp, %loginid%)");
	                targettextbox.Enabled = true;
	                selectbutton.Enabled = false;
	                combo.Enabled = false;
	                number.Text = L13n.Tp("Operation Settings Control Twitch", "Optional Number");
	                numeric.Enabled = false;
	                option.Text = L13n.Tp("Operation Settings Control Twitch", "Optional Text");
	                text.Enabled = false;
	                color.Enabled = false;
	                status.Enabled = false;
	                optioning.Text = L13n.Tp("Operation Settings Control Twitch", "Target Option");
	                this.StatusBarUpdater?.Invoke(this, L13n.Tp("StatusBar", "Remove a moderator from your channel."));
	                break;
	            case "Vip":
	                targetLabel.Text = L13n.Tp("Operation Settings Control Twitch", "Target User ID (exp, %loginid%)");
	                targettextbox.Enabled = true;
	                selectbutton.Enabled = false;
	                combo.Enabled = false;
	                number.Text = L13n.Tp("Operation Settings Control Twitch", "Optional Number");
	                numeric.Enabled = false;
	                option.Text = L13n.Tp("Operation Settings Control Twitch", "Optional Text");
	                text.Enabled = false;
	                color.Enabled = false;
	                status.Enabled = false;
	                optioning.Text = L13n.Tp("Operation Settings Control Twitch", "Target Option");
	                this.StatusBarUpdater?.Invoke(this, L13n.Tp("StatusBar", "Give a member VIP on your channel."));
	                break;
	            case "UnVip":
	                targetLabel.Text = L13n.Tp("Operation Settings Control Twitch", "Target User ID (exp, %loginid%)");
	                targettextbox.Enabled = true;
	                selectbutton.Enabled = false;
	                combo.Enabled = false;
	                number.Text = L13n.Tp("Operation Settings Control Twitch", "Optional Number");
	                numeric.Enabled = false;
	                option.Text = L13n.Tp("Operation Settings Control Twitch", "Optional Text");
	                text.Enabled = false;
	                color.Enabled = false;
	                status.Enabled = false;
	                optioning.Text = L13n.Tp("Operation Settings Control Twitch", "Target Option");
	                this.StatusBarUpdater?.Invoke(this, L13n.Tp("StatusBar", "Remove a VIP status from a member on your channel."));
	                break;
	            case "Timeout":
	                targetLabel.Text = L13n.Tp("Operation Settings Control Twitch", "Target User ID (exp, %loginid%)");
	                targettextbox.Enabled = true;
	                selectbutton.Enabled = false;
	                combo.Enabled = false;
	                number.Text = L13n.Tp("Operation Settings Control Twitch", "Timeout Seconds");
	                numeric.Enabled = true;
	                option.Text = L13n.Tp("Operation Settings Control Twitch", "Optional Text");
	                text.Enabled = false;
	                color.Enabled = false;
	                status.Enabled = false;
	                optioning.Text = L13n.Tp("Operation Settings Control Twitch", "Target Option");
	                this.StatusBarUpdater?.Invoke(this, L13n.Tp("StatusBar", "Timeout a member on your channel."));
	                break;
	            case "UnTimeout":
	                targetLabel.Text = L13n.Tp("Operation Settings Control Twitch", "Target User ID (exp, %loginid%)");
	                targettextbox.Enabled = true;
	                selectbutton.Enabled = false;
	                combo.Enabled = false;
	                number.Text = L13n.Tp("Operation Settings Control Twitch", "Optional Number");
	                numeric.Enabled = false;
	                option.Text = L13n.Tp("Operation Settings Control Twitch", "Optional Text");
	                text.Enabled = false;
	                color.Enabled = false;
	                status.Enabled = false;
	                optioning.Text = L13n.Tp("Operation Settings Control Twitch", "Target Option");
	                this.StatusBarUpdater?.Invoke(this, L13n.Tp("StatusBar", "Untimeout a member on your channel."));
	                break;
	            case "Ban":
	                targetLabel.Text = L13n.Tp("Operation Settings Control Twitch", "Target User ID (exp, %loginid%)");
	                targettextbox.Enabled = true;
	                selectbutton.Enabled = false;
	                combo.Enabled = false;
	                number.Text = L13n.Tp("Operation Settings Control Twitch", "Optional Number");
	                numeric.Enabled = false;
	                option.Text = L13n.Tp("Operation Settings Control Twitch", "Optional Text");
	                text.Enabled = false;
	                color.Enabled = false;
	                status.Enabled = false;
	                optioning.Text = L13n.Tp("Operation Settings Control Twitch", "Target Option");
	                this.StatusBarUpdater?.Invoke(this, L13n.Tp("StatusBar", "Ban a member on your channel."));
	                break;
	            case "UnBan":
	                targetLabel.Text = L13n.Tp("Operation Settings Control Twitch", "Target User ID (exp, %loginid%)");
	                targettextbox.Enabled = true;
	                selectbutton.Enabled = false;
	                combo.Enabled = false;
	                number.Text = L13n.Tp("Operation Settings Control Twitch", "Optional Number");
	                numeric.Enabled = false;
	                option.Text = L13n.Tp("Operation Settings Control Twitch", "Optional Text");
	                text.Enabled = false;
	                color.Enabled = false;
	                status.Enabled = false;
	                optioning.Text = L13n.Tp("Operation Settings Control Twitch", "Target Option");
	                this.StatusBarUpdater?.Invoke(this, L13n.Tp("StatusBar", "Unban a member on your channel."));
	                break;
	            case "ShoutOut":
	                targetLabel.Text = L13n.Tp("Operation Settings Control Twitch", "Target User ID (exp, %loginid%)");
	                targettextbox.Enabled = true;
	                selectbutton.Enabled = false;
	                combo.Enabled = false;
	                number.Text = L13n.Tp("Operation Settings Control Twitch", "Optional Number");
	                numeric.Enabled = false;
	                option.Text = L13n.Tp("Operation Settings Control Twitch", "Optional Text");
	                text.Enabled = false;
	                color.Enabled = false;
	                status.Enabled = false;
	                optioning.Text = L13n.Tp("Operation Settings Control Twitch", "Target Option");
	                this.StatusBarUpdater?.Invoke(this, L13n.Tp("StatusBar", "Shout out a user on your channel."));
	                break;
	            case "StartAd":
	                targetLabel.Text = L13n.Tp("Operation Settings Control Twitch", "Command Target");
	                targettextbox.Enabled = false;
	                selectbutton.Enabled = false;
	                combo.Enabled = false;
	                number.Text = L13n.Tp("Operation Settings Control Twitch", "Ad-break seconds");
	                numeric.Enabled = true;
	                option.Text = L13n.Tp("Operation Settings Control Twitch", "Optional Text");
	                text.Enabled = false;
	                color.Enabled = false;
	                status.Enabled = false;
	                optioning.Text = L13n.Tp("Operation Settings Control Twitch", "Target Option");
	                this.StatusBarUpdater?.Invoke(this, L13n.Tp("StatusBar", "Start CM on your channel."));
	                break;
	            case "CreateMarker":
	                targetLabel.Text = L13n.Tp("Operation Settings Control Twitch", "Command Target");
	                targettextbox.Enabled = false;
	                selectbutton.Enabled = false;
	                combo.Enabled = false;
	                number.Text = L13n.Tp("Operation Settings Control Twitch", "Optional Number");
	                numeric.Enabled = false;
	                option.Text = L13n.Tp("Operation Settings Control Twitch", "Marker Text");
	                text.Enabled = true;
	                color.Enabled = false;
	                status.Enabled = false;
	                optioning.Text = L13n.Tp("Operation Settings Control Twitch", "Target Option");
	                this.StatusBarUpdater?.Invoke(this, L13n.Tp("StatusBar", "Create a marker on your channel."));
	                break;
	            case "CPRedemptionCancel":
	                targetLabel.Text = L13n.Tp("Operation Settings Control Twitch", "Target Channel Point Reward ID (exp, %cpid%)");
	                targettextbox.Enabled = true;
	                selectbutton.Enabled = true;
	                combo.Enabled = true;
	                number.Text = L13n.Tp("Operation Settings Control Twitch", "Optional Number");
	                numeric.Enabled = false;
	                option.Text = L13n.Tp("Operation Settings Control Twitch", "Optional Text");
	                text.Enabled = false;
	                color.Enabled = false;
	                status.Enabled = true;
	                optioning.Text = L13n.Tp("Operation Settings Control Twitch", "Redeem ID (exp, %redeemid%)");
	                this.StatusBarUpdater?.Invoke(this, L13n.Tp("StatusBar", "Cancel a redeemed Channel Point Reward (refund). * need a few seconds *"));
	                break;
	            case "CPRedemptionFulfill":
	                targetLabel.Text = L13n.Tp("Operation Settings Control Twitch", "Target Channel Point Reward ID (exp, %cpid%)");
	                targettextbox.Enabled = true;
	                selectbutton.Enabled = true;
	                combo.Enabled = true;
	                number.Text = L13n.Tp("Operation Settings Control Twitch", "Optional Number");
	                numeric.Enabled = false;
	                option.Text = L13n.Tp("Operation Settings Control Twitch", "Optional Text");
	                text.Enabled = false;
	                color.Enabled = false;
	                status.Enabled = true;
	                optioning.Text = L13n.Tp("Operation Settings Control Twitch", "Redeem ID (exp, %redeemid%)");
	                this.StatusBarUpdater?.Invoke(this, L13n.Tp("StatusBar", "Fulfill a redeemed Channel Point Reward (complete). * need a few seconds *"));
	                break;
	            case "CPRedemptionCancelAll":
	                targetLabel.Text = L13n.Tp("Operation Settings Control Twitch", "Target Channel Point Reward ID (exp, %cpid%)");
	                targettextbox.Enabled = true;
	                selectbutton.Enabled = true;
	                combo.Enabled = true;
	                number.Text = L13n.Tp("Operation Settings Control Twitch", "Optional Number");
	                numeric.Enabled = false;
	                option.Text = L13n.Tp("Operation Settings Control Twitch", "Optional Text");
	                text.Enabled = false;
	                color.Enabled = false;
	                status.Enabled = false;
	                optioning.Text = L13n.Tp("Operation Settings Control Twitch", "Target Option");
	                this.StatusBarUpdater?.Invoke(this, L13n.Tp("StatusBar", "Cancel all redeemed Channel Point Rewards (refund). * need a few seconds *"));
	                break;
	            case "CPRedemptionFulfillAll":
	                targetLabel.Text = L13n.Tp("Operation Settings Control Twitch", "Target Channel Point Reward ID (exp, %cpid%)");
	                targettextbox.Enabled = true;
	                selectbutton.Enabled = true;
	                combo.Enabled = true;
	                number.Text = L13n.Tp("Operation Settings Control Twitch", "Optional Number");
	                numeric.Enabled = false;
	                option.Text = L13n.Tp("Operation Settings Control Twitch", "Optional Text");
	                text.Enabled = false;
	                color.Enabled = false;
	                status.Enabled = false;
	                optioning.Text = L13n.Tp("Operation Settings Control Twitch", "Target Option");
	                this.StatusBarUpdater?.Invoke(this, L13n.Tp("StatusBar", "Fulfill all redeemed Channel Point Rewards (complete). * need a few seconds *"));
	                break;
	            case "StartRaid":
	                targetLabel.Text = L13n.Tp("Operation Settings Control Twitch", "Target User ID (exp, %loginid%)");
	                targettextbox.Enabled = true;
	                selectbutton.Enabled = false;
	                combo.Enabled = false;
	                number.Text = L13n.Tp("Operation Settings Control Twitch", "Optional Number");
	                numeric.Enabled = false;
	                option.Text = L13n.Tp("Operation Settings Control Twitch", "Optional Text");
	                text.Enabled = false;
	                color.Enabled = false;
	                status.Enabled = false;
	                optioning.Text = L13n.Tp("Operation Settings Control Twitch", "Target Option");
	                this.StatusBarUpdater?.Invoke(this, L13n.Tp("StatusBar", "Start a raid to Target User ID."));
	                break;
	            case "CancelRaid":
	                targetLabel.Text = L13n.Tp("Operation Settings Control Twitch", "Command Target");
	                targettextbox.Enabled = false;
	                selectbutton.Enabled = false;
	                combo.Enabled = false;
	                number.Text = L13n.Tp("Operation Settings Control Twitch", "Optional Number");
	                numeric.Enabled = false;
	                option.Text = L13n.Tp("Operation Settings Control Twitch", "Optional Text");
	                text.Enabled = false;
	                color.Enabled = false;
	                status.Enabled = false;
	                optioning.Text = L13n.Tp("Operation Settings Control Twitch", "Target Option");
	                this.StatusBarUpdater?.Invoke(this, L13n.Tp("StatusBar", "Cancel a raid."));
	                break;
	            case "CreatePoll":
	                targetLabel.Text = L13n.Tp("Operation Settings Control Twitch", "Poll Title");
	                targettextbox.Enabled = true;
	                selectbutton.Enabled = false;
	                combo.Enabled = false;
	                number.Text = L13n.Tp("Operation Settings Control Twitch", "Poll duradion (seconds)");
	                numeric.Enabled = true;
	                option.Text = L13n.Tp("Operation Settings Control Twitch", "Poll Choices. Separator is comma.");
	                text.Enabled = true;
	                choice.Enabled = true;
	                color.Enabled = false;
	                status.Enabled = false;
	                optioning.Text = L13n.Tp("Operation Settings Control Twitch", "Target Option");
	                this.StatusBarUpdater?.Invoke(this, L13n.Tp("StatusBar", "Create a poll"));
	                break;
	            case "FinishPoll":
	                targetLabel.Text = L13n.Tp("Operation Settings Control Twitch", "Command Target");
	                targettextbox.Enabled = false;
	                selectbutton.Enabled = false;
	                combo.Enabled = false;
	                number.Text = L13n.Tp("Operation Settings Control Twitch", "Optional Number");
	                numeric.Enabled = false;
	                option.Text = L13n.Tp("Operation Settings Control Twitch", "Optional Text");
	                text.Enabled = false;
	                choice.Enabled = false;
	                color.Enabled = false;
	                status.Enabled = false;
	                optioning.Text = L13n.Tp("Operation Settings Control Twitch", "Target Option");
	                this.StatusBarUpdater?.Invoke(this, L13n.Tp("StatusBar", "Finish a poll."));
	                break;
	            case "CreatePrediction":
	                targetLabel.Text = L13n.Tp("Operation Settings Control Twitch", "Prediction Title");
	                targettextbox.Enabled = true;
	                selectbutton.Enabled = false;
	                combo.Enabled = false;
	                number.Text = L13n.Tp("Operation Settings Control Twitch", "Prediction duradion (seconds)");
	                numeric.Enabled = true;
	                option.Text = L13n.Tp("Operation Settings Control Twitch", "Prediction Choices. Separator is comma.");
	                text.Enabled = true;
	                choice.Enabled = true;
	                color.Enabled = false;
	                status.Enabled = false;
	                optioning.Text = L13n.Tp("Operation Settings Control Twitch", "Target Option");
	                this.StatusBarUpdater?.Invoke(this, L13n.Tp("StatusBar", "Create a prediction"));
	                break;
	            case "CancelPrediction":
	                targetLabel.Text = L13n.Tp("Operation Settings Control Twitch", "Command Target");
	                targettextbox.Enabled = false;
	                selectbutton.Enabled = false;
	                combo.Enabled = false;
	                number.Text = L13n.Tp("Operation Settings Control Twitch", "Optional Number");
	                numeric.Enabled = false;
	                option.Text = L13n.Tp("Operation Settings Control Twitch", "Optional Text");
	                text.Enabled = false;
	                choice.Enabled = false;
	                color.Enabled = false;
	                status.Enabled = false;
	                optioning.Text = L13n.Tp("Operation Settings Control Twitch", "Target Option");
	                this.StatusBarUpdater?.Invoke(this, L13n.Tp("StatusBar", "Cancel a prediction."));
	                break;
	            case "FinishPrediction":
	                targetLabel.Text = L13n.Tp("Operation Settings Control Twitch", "Command Target");
	                targettextbox.Enabled = false;
	                selectbutton.Enabled = false;
	                combo.Enabled = false;
	                number.Text = L13n.Tp("Operation Settings Control Twitch", "Optional Number");
	                numeric.Enabled = false;
	                option.Text = L13n.Tp("Operation Settings Control Twitch", "Win choice.");
	                text.Enabled = true;
	                choice.Enabled = false;
	                color.Enabled = false;
	                status.Enabled = false;
	                optioning.Text = L13n.Tp("Operation Settings Control Twitch", "Target Option");
	                this.StatusBarUpdater?.Invoke(this, L13n.Tp("StatusBar", "Finish a prediction. Need a Win choice."));
	                break;
	        }
	    }

	    //UI Change
	    void ComboBoxTwitchVideoType_SelectedIndexChanged(object sender, EventArgs e)
	    {
	        var rawurl = TextBoxTwitchRawURL;
	        var targetid = TextBoxTwitchVideoTargetID;
	        var duration = NumericUpDownTwitchVideoDuration;
	        var clipdays = NumericUpDownTwitchVideoOptionalNumber;
	        var tryraw = CheckBoxTwitchVideoTryRawClipURL;
	        switch (ComboBoxTwitchVideoType.SelectedItem as string){
	            case "RawURL":
	                rawurl.Enabled = true;
	                targetid.Enabled = false;
	                duration.Enabled = true;
	                clipdays.Enabled = false;
	                tryraw.Enabled = false;
	                this.StatusBarUpdater?.Invoke(this, L13n.Tp("StatusBar", "Show a video from a raw twitch url on your browser source."));
	                break;
	            case "LiveStream":
	                rawurl.Enabled = false;
	                targetid.Enabled = true;
	                duration.Enabled = true;
	                clipdays.Enabled = false;
	                tryraw.Enabled = false;
	                this.StatusBarUpdater?.Invoke(this, L13n.Tp("StatusBar", "Show a live stream by twitch user id on your browser source."));
	                break;
	            case "TopClip":
	                rawurl.Enabled = false;
	                targetid.Enabled = true;
	                duration.Enabled = false;
	                clipdays.Enabled = false;
	                tryraw.Enabled = true;
	                this.StatusBarUpdater?.Invoke(this, L13n.Tp("StatusBar", "Show a top clip of a member on your browser source."));
	                break;
	            case "GetClipWithinDays":
	                rawurl.Enabled = false;
	                targetid.Enabled = true;
	                duration.Enabled = false;
	                clipdays.Enabled = true;
	                tryraw.Enabled = true;
	                this.StatusBarUpdater?.Invoke(this, L13n.Tp("StatusBar", "Show a top clip of a member within some days on your browser source."));
	                break;
	            case "NewestClip":
	                rawurl.Enabled = false;
	                targetid.Enabled = true;
	                duration.Enabled = false;
	                clipdays.Enabled = true;
	                tryraw.Enabled = true;
	                this.StatusBarUpdater?.Invoke(this, L13n.Tp("StatusBar", "Show a newest clip of a member on your browser source."));
	                break;
	            case "RandomClip":
	                rawurl.Enabled = false;
	                targetid.Enabled = true;
	                duration.Enabled = false;
	                clipdays.Enabled = false;
	                tryraw.Enabled = true;
	                this.StatusBarUpdater?.Invoke(this, L13n.Tp("StatusBar", "Show a random clip of a member on your browser source."));
	                break;
	            case "TopFeaturedClip":
	                rawurl.Enabled = false;
	                targetid.Enabled = true;
	                duration.Enabled = false;
	                clipdays.Enabled = false;
	                tryraw.Enabled = true;
	                this.StatusBarUpdater?.Invoke(this, L13n.Tp("StatusBar", "Show a top featured clip of a member on your browser source."));
	                break;
	            case "NewestFeaturedClip":
	                rawurl.Enabled = false;
	                targetid.Enabled = true;
	                duration.Enabled = false;
	                clipdays.Enabled = true;
	                tryraw.Enabled = true;
	                this.StatusBarUpdater?.Invoke(this, L13n.Tp("StatusBar", "Show a newest featured clip of a member on your browser source."));
	                break;
	            case "RandomFeaturedClip":
	                rawurl.Enabled = false;
	                targetid.Enabled = true;
	                duration.Enabled = false;
	                clipdays.Enabled = false;
	                tryraw.Enabled = true;
	                this.StatusBarUpdater?.Invoke(this, L13n.Tp("StatusBar", "Show a random featured clip of a member on your browser source."));
	                break;
	        }
	    }

	    //UI Change
	    void ButtonExecFilePath_Click(object sender, EventArgs e)
	    {
	        using (var dialog = new System.Windows.Forms.OpenFileDialog
			{
				RestoreDirectory = true,
				Multiselect = false,
				Filter = "Exec|*.exe;*.com;*.bat"
			})
			{
				if (dialog.ShowDialog() == DialogResult.OK)
				{
					this.TextBoxExecFilePath.Text = dialog.FileName;
				}
			}
	    }
	}
}
#pragma warning restore CA1416
