using System;
using Twitch = ZennoFen.TwitchAPIs;
using ZennoFen.TwitchAPIs.CustomRewardRedemption;
using System.Collections.Generic;//list
using System.IO;//file
using System.Linq;
using System.Net;
using System.Net.Http;//http
using System.Text;
using System.Text.Encodings.Web;//for json oparation option UnsafeRelaxedJsonEscaping
using System.Text.Json;//json
using System.Text.Json.Serialization;//for json<->JSON serializer
using System.Threading;//thread
using System.Threading.Tasks;
using ZennoFen.TwitchAPIs.ClipInternal;
using ZennoFen.TwitchAPIs.Followers;
using ZennoFen.TwitchAPIs.GetStream;
using ZennoFen.TwitchAPIs.ChannelInformation;
using ZennoFen.TwitchAPIs.ChannelPointRewards;
using ZennoFen.TwitchAPIs.EventSub;
using System.Text.Unicode;//for json oparation option UnicodeRanges
using ZennoFen.TwitchAPIs.CreateMarker;
using ZennoFen.TwitchAPIs.StartAd;

namespace ZennoFen.TwitchAPIs
{
    public class TwitchAPI
    {
        public TwitchAPI(TwitchUserAndToken _tuat)
        {
            tuat = _tuat;
        }
        public void Dispose()
        {

        }

        #region twitch original api

        public async Task<string> ChatAnnouncement(string message, Announce.Color color)
        {
            if (!tuat.HasData || tuat.TwitchInternalID == null || tuat.TwitchInternalID.Length < 1)
            {
                return null;
            }

            var url = APIURLSettings.TwitchAPIURLBase + APIURLSettings.List[APIURLSettings.URLExt.Announce]
                + "?broadcaster_id=" + tuat.TwitchInternalID + "&moderator_id=" + tuat.TwitchInternalID;

            var f = new Announce.Format()
            {
                Message = message,
                Color = color,
            };
            var json = JsonSerializer.Serialize(f, jsonOpsForSerialize);

            return await APIwithPOST(url, json);
        }

        public async Task<string> ChatWisper(string toUserLoginID, string message)
        {
            if (!tuat.HasData || tuat.TwitchInternalID == null || tuat.TwitchInternalID.Length < 1)
            {
                return null;
            }

            var users = await GetUserInfo(new List<String>() { toUserLoginID }, null, (new CancellationTokenSource()).Token);
            if(users.Count > 0)
            {
                var toUserInternalID = users[0].Id;
                var url = TwitchAPIs.APIURLSettings.TwitchAPIURLBase + APIURLSettings.List[APIURLSettings.URLExt.Wisper]
                    + "?from_user_id=" + tuat.TwitchInternalID + "&to_user_id=" + toUserInternalID;
                var f = new Wisper.Format();
                f.Message = message;
                var json = JsonSerializer.Serialize(f, jsonOpsForSerialize);
                return await APIwithPOST(url, json);
            }
            return null;
        }

        public async Task<string> RaidStart(string toUserLoginID)
        {
            if (!tuat.HasData || tuat.TwitchInternalID == null || tuat.TwitchInternalID.Length < 1)
            {
                return null;
            }

            var users = await GetUserInfo(new List<String>() { toUserLoginID }, null, (new CancellationTokenSource()).Token);
            if(users.Count > 0)
            {
                var toUserInternalID = users[0].Id;

                var url = APIURLSettings.TwitchAPIURLBase + APIURLSettings.List[APIURLSettings.URLExt.Raid]
                    + "?from_broadcaster_id=" + tuat.TwitchInternalID + "&to_broadcaster_id=" + toUserInternalID;
                return await APIwithPOST(url, null);
            }
            return null;
        }

        public async Task<string> RaidCancel()
        {
            if (!tuat.HasData || tuat.TwitchInternalID == null || tuat.TwitchInternalID.Length < 1)
            {
                return null;
            }

            var url = APIURLSettings.TwitchAPIURLBase + APIURLSettings.List[APIURLSettings.URLExt.Raid]
                + "?broadcaster_id=" + tuat.TwitchInternalID;
            return await APIwithDELETE(url);
        }

        public async Task<TwitchAPIs.Predictions.SinglePrediction> GetLatestPrediction()
        {
            try
            {
                return await GetLatestPrediction(tuat.TwitchInternalID).ConfigureAwait(false);
            }
            catch
            {
                throw;
            }

        }
        public async Task<TwitchAPIs.Predictions.SinglePrediction> GetLatestPrediction(string stremerNumId)
        {
            try
            {
                var predictions = await GetPredictions(stremerNumId, null, default, predictionMaxNum: 1).ConfigureAwait(false);

                if (predictions == null || predictions.Count < 1)
                {
                    return null;
                }
                return predictions[0];
            }
            catch
            {
                throw;
            }

        }

        public async Task<List<TwitchAPIs.Predictions.SinglePrediction>> GetPredictions(string streamerNumId, IProgress<TwitchAPIProgressCounter> progC, CancellationToken cToken, int predictionMaxNum)
        {
            if (tuat.TwitchInternalID == null || tuat.TwitchInternalID.Length < 1)
            {
                return null;
            }

            string urlBase = APIURLSettings.TwitchAPIURLBase + APIURLSettings.List[APIURLSettings.URLExt.Predictions] +
                "?first=" + predictionMaxNum.ToString() + "&broadcaster_id=" + streamerNumId;

            var predictions = new List<TwitchAPIs.Predictions.SinglePrediction>();

            string pagination = "";
            bool loop = true;

            while (loop)
            {
                if (cToken.IsCancellationRequested)
                {
                    return null;
                }

                string queUrl = string.Copy(urlBase);
                if (pagination != null && pagination.Length > 0)
                {
                    await Task.Delay(400).ConfigureAwait(false);
                    queUrl += "&after=" + pagination;
                }

                HttpRequestMessage req = null;
                try
                {
                    req = new HttpRequestMessage(HttpMethod.Get, queUrl);
                    req.Headers.TryAddWithoutValidation("Authorization", "Bearer " + tuat.OAuthToken);
                    req.Headers.TryAddWithoutValidation("Client-Id", tuat.ClientID);
                    var msg = await hClient.SendAsync(req).ConfigureAwait(false);
                    var text = await msg.Content.ReadAsStringAsync().ConfigureAwait(false);

                    var error = JsonSerializer.Deserialize<ErrorMessage>(text, jsonOpsForDeserialize);
                    if (error.Error != null)
                    {
                        throw new Exception(error.Message);
                    }

                    var jsonData = JsonSerializer.Deserialize<TwitchAPIs.Predictions.Predictions>(text, jsonOpsForDeserialize);
                    predictions.AddRange(jsonData.Data);
                    pagination = jsonData.Pagination.Cursor;
                    if (String.IsNullOrEmpty(pagination))
                    {
                        loop = false;
                    }

                    if (progC != null)
                    {
                        progC.Report(new TwitchAPIProgressCounter() { Acquired = predictions.Count, Total = predictions.Count });
                    }

                }
                catch (Exception e)
                {
                    throw;
                }
                finally
                {
                    if (req != null)
                    {
                        req.Dispose();
                    }
                }
            }
            return predictions;
        }

        public async Task CreatePrediction(string title, string[] outcomes, decimal predictionWindow)
        {
            var v = new TwitchAPIs.Predictions.Creater(outcomes)
            {
                BroadcasterId = tuat.TwitchInternalID,
                Title = title,
                PredictionWindow = predictionWindow,
            };
            await CreatePrediction(v).ConfigureAwait(false);
        }
        public async Task CreatePrediction(TwitchAPIs.Predictions.Creater creater)
        {
            if (!tuat.HasData || tuat.TwitchInternalID == null || tuat.TwitchInternalID.Length < 1)
            {
                return;
            }

            var url = APIURLSettings.TwitchAPIURLBase + APIURLSettings.List[APIURLSettings.URLExt.Predictions];

            try
            {
                var json = JsonSerializer.Serialize(creater, jsonOpsForSerialize);
                var result = await APIwithPOST(url, json);
                var error = JsonSerializer.Deserialize<ErrorMessage>(result, jsonOpsForDeserialize);
                if (error.Error != null)
                {
                    throw new Exception(error.Message);
                }
            }
            catch
            {
                throw;
            }
        }

        public async Task UpdatePredictionStatus(string predictionId, TwitchAPIs.Predictions.StatusUpdater.StatusList status, string winningId = null)
        {
            var su = new TwitchAPIs.Predictions.StatusUpdater()
            {
                BroadcasterId = tuat.TwitchInternalID,
                PredictionId = predictionId,
                WinningOutcomeId = winningId,
                Status = status,
            };
            await UpdatePredictionStatus(su).ConfigureAwait(false);
        }

        public async Task UpdatePredictionStatus(TwitchAPIs.Predictions.StatusUpdater su)
        {
            if (!tuat.HasData || tuat.TwitchInternalID == null || tuat.TwitchInternalID.Length < 1)
            {
                return;
            }

            var url = APIURLSettings.TwitchAPIURLBase + APIURLSettings.List[APIURLSettings.URLExt.Predictions];

            try
            {
                var json = JsonSerializer.Serialize(su, jsonOpsForSerialize);
                var result = await APIwithPatch(url, json);
                var error = JsonSerializer.Deserialize<ErrorMessage>(result, jsonOpsForDeserialize);
                if (error.Error != null)
                {
                    throw new Exception(error.Message);
                }
            }
            catch
            {
                throw;
            }
        }

        public async Task<Polls.SinglePoll> GetLatestPoll()
        {
            try
            {
                return await GetLatestPoll(tuat.TwitchInternalID).ConfigureAwait(false);
            }
            catch
            {
                throw;
            }

        }

        public async Task<Polls.SinglePoll> GetLatestPoll(string stremerNumId)
        {
            try
            {
                var polls = await GetPolls(stremerNumId, null, default, pollMaxNum: 1).ConfigureAwait(false);

                if (polls == null || polls.Count < 1)
                {
                    return null;
                }
                return polls[0];
            }
            catch
            {
                throw;
            }

        }

        public async Task<List<Polls.SinglePoll>> GetPolls(string streamerNumId, IProgress<TwitchAPIProgressCounter> progC, CancellationToken cToken, int pollMaxNum)
        {
            if (tuat.TwitchInternalID == null || tuat.TwitchInternalID.Length < 1)
            {
                return null;
            }

            string urlBase = APIURLSettings.TwitchAPIURLBase + APIURLSettings.List[APIURLSettings.URLExt.Polls] +
                "?first=" + pollMaxNum.ToString() + "&broadcaster_id=" + streamerNumId;

            var polls = new List<Polls.SinglePoll>();

            string pagination = "";
            bool loop = true;

            while (loop)
            {
                if (cToken.IsCancellationRequested)
                {
                    return null;
                }

                string queUrl = string.Copy(urlBase);
                if (pagination != null && pagination.Length > 0)
                {
                    await Task.Delay(400).ConfigureAwait(false);
                    queUrl += "&after=" + pagination;
                }

                HttpRequestMessage req = null;
                try
                {
                    req = new HttpRequestMessage(HttpMethod.Get, queUrl);
                    req.Headers.TryAddWithoutValidation("Authorization", "Bearer " + tuat.OAuthToken);
                    req.Headers.TryAddWithoutValidation("Client-Id", tuat.ClientID);
                    var msg = await hClient.SendAsync(req).ConfigureAwait(false);
                    var text = await msg.Content.ReadAsStringAsync().ConfigureAwait(false);

                    var error = JsonSerializer.Deserialize<ErrorMessage>(text, jsonOpsForDeserialize);
                    if (error.Error != null)
                    {
                        throw new Exception(error.Message);
                    }

                    var jsonData = JsonSerializer.Deserialize<Polls.Polls>(text, jsonOpsForDeserialize);
                    polls.AddRange(jsonData.Data);
                    pagination = jsonData.Pagination.Cursor;
                    if (String.IsNullOrEmpty(pagination))
                    {
                        loop = false;
                    }
                    if (progC != null)
                    {
                        progC.Report(new TwitchAPIProgressCounter() { Acquired = polls.Count, Total = polls.Count });
                    }

                }
                catch (Exception e)
                {
                    throw;
                }
                finally
                {
                    if (req != null)
                    {
                        req.Dispose();
                    }
                }
            }
            return polls;
        }

        public async Task CreatePoll(string title, string[] choices, bool CPEnabled, decimal CPPerVote, decimal duration)
        {
            var v = new TwitchAPIs.Polls.Creater(choices)
            {
                BroadcasterId = tuat.TwitchInternalID,
                Title = title,
                Duration = duration,
                ChannelPointsVotingEnabled = CPEnabled,
                ChannelPointsPerVote = CPPerVote,
            };
#if DEBUG
            Console.WriteLine(v);
#endif
            await CreatePoll(v).ConfigureAwait(false);
        }
        public async Task CreatePoll(TwitchAPIs.Polls.Creater creater)
        {
            if (!tuat.HasData || tuat.TwitchInternalID == null || tuat.TwitchInternalID.Length < 1)
            {
                return;
            }

            var url = APIURLSettings.TwitchAPIURLBase + APIURLSettings.List[APIURLSettings.URLExt.Polls];

            try
            {
                var json = JsonSerializer.Serialize(creater, jsonOpsForSerialize);
                var result = await APIwithPOST(url, json);
                var error = JsonSerializer.Deserialize<ErrorMessage>(result, jsonOpsForDeserialize);
                if (error.Error != null)
                {
                    throw new Exception(error.Message);
                }
            }
            catch
            {
                throw;
            }
        }

        public async Task UpdatePollStatus(string pollId, TwitchAPIs.Polls.StatusUpdater.StatusList status)
        {
            var su = new TwitchAPIs.Polls.StatusUpdater()
            {
                BroadcasterId = tuat.TwitchInternalID,
                PollId = pollId,
                Status = status,
            };
            await UpdatePollStatus(su).ConfigureAwait(false);
        }

        public async Task UpdatePollStatus(TwitchAPIs.Polls.StatusUpdater su)
        {
            if (!tuat.HasData || tuat.TwitchInternalID == null || tuat.TwitchInternalID.Length < 1)
            {
                return;
            }

            var url = APIURLSettings.TwitchAPIURLBase + APIURLSettings.List[APIURLSettings.URLExt.Polls];

            try
            {
                var json = JsonSerializer.Serialize(su, jsonOpsForSerialize);
                var result = await APIwithPatch(url, json);
                var error = JsonSerializer.Deserialize<ErrorMessage>(result, jsonOpsForDeserialize);
                if (error.Error != null)
                {
                    throw new Exception(error.Message);
                }
            }
            catch
            {
                throw;
            }
        }

        public async Task<string> AddModLoginID(string loginID)
        {
            if (!tuat.HasData || tuat.TwitchInternalID == null || tuat.TwitchInternalID.Length < 1)
            {
                return null;
            }

            var users = await GetUserInfo(new List<String>() { loginID }, null, (new CancellationTokenSource()).Token).ConfigureAwait(false);
            if (users.Count > 0)
            {
                var toUserInternalID = users[0].Id;

                var url = APIURLSettings.TwitchAPIURLBase + APIURLSettings.List[APIURLSettings.URLExt.Mod]
                    + "?broadcaster_id=" + tuat.TwitchInternalID + "&user_id=" + toUserInternalID;
                return await APIwithPOST(url, null).ConfigureAwait(false);
            }
            return null;
        }

        public async Task<string> StartAd(int lenOfTime)
        {
            if (!tuat.HasData || tuat.TwitchInternalID == null || tuat.TwitchInternalID.Length < 1)
            {
                return null;
            }

            var url = APIURLSettings.TwitchAPIURLBase + APIURLSettings.List[APIURLSettings.URLExt.StartAd];

            var f = new TwitchAPIs.StartAd.Format()
            {
                BroadcasterId = tuat.TwitchInternalID,
                Length = lenOfTime
            };
            var json = JsonSerializer.Serialize(f, jsonOpsForSerialize);
            return await APIwithPOST(url, json);
        }

        public async Task<string> CreateMarker(string description)
        {
            if (!tuat.HasData || tuat.TwitchInternalID == null || tuat.TwitchInternalID.Length < 1)
            {
                return null;
            }

            var url = APIURLSettings.TwitchAPIURLBase + APIURLSettings.List[APIURLSettings.URLExt.CreateMarker];

            var f = new TwitchAPIs.CreateMarker.Format()
            {
                UserId = tuat.TwitchInternalID,
                Description = description
            };
            var json = JsonSerializer.Serialize(f, jsonOpsForSerialize);
            return await APIwithPOST(url, json);
        }


        public async Task<string> RemoveModLoginID(string loginID)
        {
            if (!tuat.HasData || tuat.TwitchInternalID == null || tuat.TwitchInternalID.Length < 1)
            {
                return null;
            }

            var users = await GetUserInfo(new List<String>() { loginID }, null, (new CancellationTokenSource()).Token);
            if (users.Count > 0)
            {
                var toUserInternalID = users[0].Id;
                var url = TwitchAPIs.APIURLSettings.TwitchAPIURLBase + APIURLSettings.List[APIURLSettings.URLExt.UnMod]
                    + "?broadcaster_id=" + tuat.TwitchInternalID + "&user_id=" + toUserInternalID;
                return await APIwithDELETE(url);
            }
            return null;
        }

        public async Task<string> VIPUserLoginID(string loginID)
        {
            if (!tuat.HasData || tuat.TwitchInternalID == null || tuat.TwitchInternalID.Length < 1)
            {
                return null;
            }

            var users = await GetUserInfo(new List<String>() { loginID }, null, (new CancellationTokenSource()).Token);
            if (users.Count > 0)
            {
                var toUserInternalID = users[0].Id;

                var url = APIURLSettings.TwitchAPIURLBase + APIURLSettings.List[APIURLSettings.URLExt.Vip]
                    + "?broadcaster_id=" + tuat.TwitchInternalID + "&user_id=" + toUserInternalID;
                return await APIwithPOST(url, null);
            }
            return null;

        }

        public async Task<string> UnVIPUserLoginID(string loginID)
        {
            if (!tuat.HasData || tuat.TwitchInternalID == null || tuat.TwitchInternalID.Length < 1)
            {
                return null;
            }

            var users = await GetUserInfo(new List<String>() { loginID }, null, (new CancellationTokenSource()).Token);
            if (users.Count > 0)
            {
                var toUserInternalID = users[0].Id;

                var url = APIURLSettings.TwitchAPIURLBase + APIURLSettings.List[APIURLSettings.URLExt.UnVip]
                    + "?broadcaster_id=" + tuat.TwitchInternalID + "&user_id=" + toUserInternalID;
                return await APIwithDELETE(url);
            }
            return null;
        }


        public async Task<TwitchAPIs.BanUser.ResponseFormat> TimeoutUserLoginID(string loginID, int duration, string reason)
        {
            if (!tuat.HasData || tuat.TwitchInternalID == null || tuat.TwitchInternalID.Length < 1)
            {
                return null;
            }

            if (duration < 1)
            {
                duration = 1;
            }
            else if (duration > 1209600)
            {
                duration = 1209600;
            }

            var url = APIURLSettings.TwitchAPIURLBase + APIURLSettings.List[APIURLSettings.URLExt.Timeout]
                + "?broadcaster_id=" + tuat.TwitchInternalID + "&moderator_id=" + tuat.TwitchInternalID;

            var users = await GetUserInfo(new List<String>() { loginID }, null, (new CancellationTokenSource()).Token);
            if (users.Count > 0)
            {
                var f = new TwitchAPIs.BanUser.Format(users[0].Id, duration, reason);
                var json = JsonSerializer.Serialize(f, jsonOpsForSerialize);
                return JsonSerializer.Deserialize<TwitchAPIs.BanUser.ResponseFormat>(await APIwithPOST(url, json), jsonOpsForDeserialize);
            }
            return null;
        }

        public async Task<TwitchAPIs.BanUser.ResponseFormat> BanUserLoginID(string loginID, string reason)
        {
            if (!tuat.HasData || tuat.TwitchInternalID == null || tuat.TwitchInternalID.Length < 1)
            {
                return null;
            }

            var url = APIURLSettings.TwitchAPIURLBase + APIURLSettings.List[APIURLSettings.URLExt.Ban]
                + "?broadcaster_id=" + tuat.TwitchInternalID + "&moderator_id=" + tuat.TwitchInternalID;

            var users = await GetUserInfo(new List<String>() { loginID }, null, (new CancellationTokenSource()).Token);
            if (users.Count > 0)
            {
                var f = new TwitchAPIs.BanUser.Format(users[0].Id, 0, reason);
                var json = JsonSerializer.Serialize(f, jsonOpsForSerialize);
                return JsonSerializer.Deserialize<TwitchAPIs.BanUser.ResponseFormat>(await APIwithPOST(url, json), jsonOpsForDeserialize);
            }
            return null;
        }

        public async Task<string> UntimeoutUserLoginID(string loginID)
        {
            return await UnbanUserLoginID(loginID);
        }

        public async Task<string> UnbanUserLoginID(string loginID)
        {
            if (!tuat.HasData || tuat.TwitchInternalID == null || tuat.TwitchInternalID.Length < 1)
            {
                return null;
            }

            var users = await GetUserInfo(new List<String>() { loginID }, null, (new CancellationTokenSource()).Token);
            if (users.Count > 0)
            {
                var toUserInternalID = users[0].Id;

                var url = APIURLSettings.TwitchAPIURLBase + APIURLSettings.List[APIURLSettings.URLExt.UnBan]
                    + "?broadcaster_id=" + tuat.TwitchInternalID + "&moderator_id=" + tuat.TwitchInternalID
                    + "&user_id=" + toUserInternalID;
                return await APIwithDELETE(url);
            }
            return null;


        }

        public async Task<string> ShoutOut(string loginID)
        {
            if (!tuat.HasData || tuat.TwitchInternalID == null || tuat.TwitchInternalID.Length < 1)
            {
                return null;
            }

            var users = await GetUserInfo(new List<String>() { loginID }, null, (new CancellationTokenSource()).Token);
            if (users.Count > 0)
            {
                var toUserInternalID = users[0].Id;

                var url = APIURLSettings.TwitchAPIURLBase + APIURLSettings.List[APIURLSettings.URLExt.ShoutOut]
                    + "?from_broadcaster_id=" + tuat.TwitchInternalID + "&to_broadcaster_id=" + toUserInternalID
                     + "&moderator_id=" + tuat.TwitchInternalID;
                return await APIwithPOST(url, null);
            }
            return null;
        }

        private static readonly HttpClient hClient = new HttpClient();

        public async Task<string> GetClipRawURL(string slug, string officialCID)
        {
            string retUrl;
            var query = InternalClipRequest.GetClipRequestMessageFromSlug(slug);
            var msg = await GPLPost(query, officialCID).ConfigureAwait(false);
            var clipInfo = new InternalClipObject();
            if (clipInfo.Analyze(msg))
            {
                try
                {
                    var signature = clipInfo.Lines[0].Data.Clip.PlayBackAccessToken.Signature;
                    var token = clipInfo.Lines[0].Data.Clip.PlayBackAccessToken.Value;
                    var url = clipInfo.Lines[0].Data.Clip.VideoQualities[0].SourceURL;
                    retUrl = url + "?sig=" + signature + "&token=" + Uri.EscapeDataString(token);
                }
                catch
                {
                    retUrl = "";
                }
            }
            else
            {
                retUrl = "";
            }
            return retUrl;
        }

        public async Task<StreamData> GetMostViewedStream(string loginid)
        {
            var streams = await GetStreamData(new List<String>() { loginid }, null, (new CancellationTokenSource()).Token).ConfigureAwait(false);
            if (streams.Count > 0)
            {
                return streams[0];
            }
            return null;
        }

        public async Task<UserInfo.User> GetSingleUserInfo(string targetID)
        {
            var users = await GetUserInfo(new List<String>() { targetID }, null, (new CancellationTokenSource()).Token).ConfigureAwait(false);
            if (users.Count > 0)
            {
                return users[0];
            }
            return null;
        }

        public async Task<ChannelInformationData> GetSingleChannelInfo(string targetID)
        {
            var infos = await GetChannelData(new List<String>() { targetID }, null, (new CancellationTokenSource()).Token).ConfigureAwait(false);
            if (infos.Count > 0)
            {
                return infos[0];
            }
            return null;
        }

        public async Task<string> GetOfficialCID()
        {
            var msg = await URLGet(APIURLSettings.TwitchWebURL).ConfigureAwait(false);
            string sc = "clientId=\"";
            var stPos = msg.IndexOf(sc);
            string retCID = "";
            if (stPos != -1)
            {
                var edPos = msg.IndexOf("\"", stPos + 11);
                retCID = msg.Substring(stPos + sc.Length, edPos - stPos - sc.Length);
            }
#if DEBUG
            Console.WriteLine("** official cid: " + retCID + " **");
#endif
            return retCID;


        }

        public async Task<string> GPLPost(string query, string officialClientId)
        {
            HttpRequestMessage req = null;
            try
            {
                req = new HttpRequestMessage(HttpMethod.Post, APIURLSettings.TwitchGQLURL);
                req.Headers.TryAddWithoutValidation("Client-Id", officialClientId);
                req.Method = HttpMethod.Post;
                req.Content = new StringContent(query, Encoding.UTF8, "text/plain");

                var msg = await hClient.SendAsync(req).ConfigureAwait(false);
                var text = await msg.Content.ReadAsStringAsync().ConfigureAwait(false);
                return text;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (req != null)
                {
                    req.Dispose();
                }
            }
        }

        public async Task<string> URLGet(string url)
        {
            HttpRequestMessage req = null;
            try
            {
                req = new HttpRequestMessage(HttpMethod.Get, url);
                var msg = await hClient.SendAsync(req).ConfigureAwait(false);
                var text = await msg.Content.ReadAsStringAsync().ConfigureAwait(false);
                return text;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (req != null)
                {
                    req.Dispose();
                }
            }
        }

        public async Task<string> APIwithPOST(string url, string json)
        {
            if (!tuat.HasData || tuat.TwitchInternalID == null || tuat.TwitchInternalID.Length < 1)
            {
                return null;
            }

            HttpRequestMessage req = null;
            try
            {
                req = new HttpRequestMessage(HttpMethod.Post, url);
                req.Headers.TryAddWithoutValidation("Authorization", "Bearer " + tuat.OAuthToken);
                req.Headers.TryAddWithoutValidation("Client-Id", tuat.ClientID);
                if (json != null)
                {
                    req.Content = new StringContent(json, Encoding.UTF8, @"application/json");
                }
                var msg = await hClient.SendAsync(req).ConfigureAwait(false);
                var text = await msg.Content.ReadAsStringAsync().ConfigureAwait(false);

                if (!String.IsNullOrEmpty(text))
                {
                    var error = JsonSerializer.Deserialize<ErrorMessage>(text, jsonOpsForDeserialize);
                    if (error.Error != null)
                    {
                        throw new Exception(error.Message);
                    }
                }

                return text;
            }
            catch (Exception e)
            {
                throw;
            }
            finally
            {
                if (req != null)
                {
                    req.Dispose();
                }
            }
        }

        public async Task<string> APIwithDELETE(string url)
        {
            if (!tuat.HasData || tuat.TwitchInternalID == null || tuat.TwitchInternalID.Length < 1)
            {
                return null;
            }

            HttpRequestMessage req = null;
            try
            {
                req = new HttpRequestMessage(HttpMethod.Delete, url);
                req.Headers.TryAddWithoutValidation("Authorization", "Bearer " + tuat.OAuthToken);
                req.Headers.TryAddWithoutValidation("Client-Id", tuat.ClientID);

                var msg = await hClient.SendAsync(req).ConfigureAwait(false);
                var text = await msg.Content.ReadAsStringAsync().ConfigureAwait(false);

                if (!String.IsNullOrEmpty(text))
                {
                    var error = JsonSerializer.Deserialize<ErrorMessage>(text, jsonOpsForDeserialize);
                    if (error.Error != null)
                    {
                        throw new Exception(error.Message);
                    }
                }

                return text;
            }
            catch (Exception e)
            {
                throw;
            }
            finally
            {
                if (req != null)
                {
                    req.Dispose();
                }
            }
        }

        public async Task<string> APIwithPatch(string url, string json)
        {
            if (!tuat.HasData || tuat.TwitchInternalID == null || tuat.TwitchInternalID.Length < 1)
            {
                return null;
            }

            HttpRequestMessage req = null;
            try
            {
                req = new HttpRequestMessage
                {
                    Method = new HttpMethod("PATCH"),
                    RequestUri = new Uri(url),
                };
                req.Headers.TryAddWithoutValidation("Authorization", "Bearer " + tuat.OAuthToken);
                req.Headers.TryAddWithoutValidation("Client-Id", tuat.ClientID);
                if (json != null)
                {
                    req.Content = new StringContent(json, Encoding.UTF8, "application/json");
                }

                var msg = await hClient.SendAsync(req).ConfigureAwait(false);
                var text = await msg.Content.ReadAsStringAsync().ConfigureAwait(false);

                if (!String.IsNullOrEmpty(text))
                {
                    var error = JsonSerializer.Deserialize<ErrorMessage>(text, jsonOpsForDeserialize);
                    if (error.Error != null)
                    {
                        throw new Exception(error.Message);
                    }
                }
                return text;
            }
            catch (Exception e)
            {
                throw;
            }
            finally
            {
                if (req != null)
                {
                    req.Dispose();
                }
            }
        }

        public async Task<RewardLine> CreateChannelPointReward(ChannelPointRewards.RewardLineForCreation reward)
        {
            if (!tuat.HasData || tuat.TwitchInternalID == null || tuat.TwitchInternalID.Length < 1)
            {
                Console.WriteLine("less informations.");
                return null;
            }
            var url = APIURLSettings.TwitchAPIURLBase + APIURLSettings.List[APIURLSettings.URLExt.ChannelPoint]
                + "?broadcaster_id=" + tuat.TwitchInternalID;

            var json = JsonSerializer.Serialize(reward, jsonOpsForSerialize);
            try
            {
                var rList = JsonSerializer.Deserialize<ChannelPointRewards.RewardList>(await APIwithPOST(url, json).ConfigureAwait(false), jsonOpsForDeserialize);
                if (rList.Data.Count > 0)
                {
                    return rList.Data[0];
                }
                return null;
            }
            catch (Exception e)
            {
                throw;
            }
        }

        public async Task<string> EventSubSubscribe(EventSub.SubscriptionType subtype, string sessionid, bool isLocalMode = false)
        {
            if (!tuat.HasData || tuat.TwitchInternalID == null || tuat.TwitchInternalID.Length < 1)
            {
                Console.WriteLine("less informations.");
                return null;
            }

            var url = APIURLSettings.TwitchAPIURLBase + APIURLSettings.List[APIURLSettings.URLExt.EventSubSubscription];
            if (isLocalMode)
            {
                url = "http://127.0.0.1:8080/eventsub/subscriptions";
            }

            string data = string.Empty;
            switch (subtype)
            {
                case SubscriptionType.ChannelFollow:
                    {
                        var f = new EventSub.Format<EventSub.Condition.Follow>
                        {
                            Type = subtype,
                            Condition = new EventSub.Condition.Follow(tuat.TwitchInternalID),
                            Transport = new EventSub.Transport() { SessionId = sessionid }
                        };
                        data = JsonSerializer.Serialize(f, jsonOpsForSerialize);
                    }
                    break;
                case SubscriptionType.ShoutOutReceived:
                    {
                        var f = new EventSub.Format<EventSub.Condition.ShoutOutReceived>
                        {
                            Type = subtype,
                            Condition = new EventSub.Condition.ShoutOutReceived(tuat.TwitchInternalID),
                            Transport = new EventSub.Transport() { SessionId = sessionid }
                        };
                        data = JsonSerializer.Serialize(f, jsonOpsForSerialize);
                    }
                    break;
                case SubscriptionType.ChannelAdBreakBegin:
                    {
                        var f = new EventSub.Format<EventSub.Condition.AdBreak>
                        {
                            Type = subtype,
                            Condition = new EventSub.Condition.AdBreak(tuat.TwitchInternalID),
                            Transport = new EventSub.Transport() { SessionId = sessionid }
                        };
                        data = JsonSerializer.Serialize(f, jsonOpsForSerialize);
                    }
                    break;
                case SubscriptionType.ChannelPollBegin:
                    {
                        var f = new EventSub.Format<EventSub.Condition.PollBegin>
                        {
                            Type = subtype,
                            Condition = new EventSub.Condition.PollBegin(tuat.TwitchInternalID),
                            Transport = new EventSub.Transport() { SessionId = sessionid }
                        };
                        data = JsonSerializer.Serialize(f, jsonOpsForSerialize);
                    }
                    break;
                case SubscriptionType.ChannelPollProgress:
                    {
                        var f = new EventSub.Format<EventSub.Condition.PollProgress>
                        {
                            Type = subtype,
                            Condition = new EventSub.Condition.PollProgress(tuat.TwitchInternalID),
                            Transport = new EventSub.Transport() { SessionId = sessionid }
                        };
                        data = JsonSerializer.Serialize(f, jsonOpsForSerialize);
                    }
                    break;
                case SubscriptionType.ChannelPollEnd:
                    {
                        var f = new EventSub.Format<EventSub.Condition.PollEnd>
                        {
                            Type = subtype,
                            Condition = new EventSub.Condition.PollEnd(tuat.TwitchInternalID),
                            Transport = new EventSub.Transport() { SessionId = sessionid }
                        };
                        data = JsonSerializer.Serialize(f, jsonOpsForSerialize);
                    }
                    break;
                case SubscriptionType.ChannelPredictionBegin:
                    {
                        var f = new EventSub.Format<EventSub.Condition.PredictionBegin>
                        {
                            Type = subtype,
                            Condition = new EventSub.Condition.PredictionBegin(tuat.TwitchInternalID),
                            Transport = new EventSub.Transport() { SessionId = sessionid }
                        };
                        data = JsonSerializer.Serialize(f, jsonOpsForSerialize);
                    }
                    break;
                case SubscriptionType.ChannelPredictionProgress:
                    {
                        var f = new EventSub.Format<EventSub.Condition.PredictionProgress>
                        {
                            Type = subtype,
                            Condition = new EventSub.Condition.PredictionProgress(tuat.TwitchInternalID),
                            Transport = new EventSub.Transport() { SessionId = sessionid }
                        };
                        data = JsonSerializer.Serialize(f, jsonOpsForSerialize);
                    }
                    break;
                case SubscriptionType.ChannelPredictionLock:
                    {
                        var f = new EventSub.Format<EventSub.Condition.PredictionLock>
                        {
                            Type = subtype,
                            Condition = new EventSub.Condition.PredictionLock(tuat.TwitchInternalID),
                            Transport = new EventSub.Transport() { SessionId = sessionid }
                        };
                        data = JsonSerializer.Serialize(f, jsonOpsForSerialize);
                    }
                    break;
                case SubscriptionType.ChannelPredictionEnd:
                    {
                        var f = new EventSub.Format<EventSub.Condition.PredictionEnd>
                        {
                            Type = subtype,
                            Condition = new EventSub.Condition.PredictionEnd(tuat.TwitchInternalID),
                            Transport = new EventSub.Transport() { SessionId = sessionid }
                        };
                        data = JsonSerializer.Serialize(f, jsonOpsForSerialize);
                    }
                    break;
                case SubscriptionType.StreamOnline:
                    {
                        var f = new EventSub.Format<EventSub.Condition.StreamOnline>
                        {
                            Type = subtype,
                            Condition = new EventSub.Condition.StreamOnline(tuat.TwitchInternalID),
                            Transport = new EventSub.Transport() { SessionId = sessionid }
                        };
                        data = JsonSerializer.Serialize(f, jsonOpsForSerialize);
                    }
                    break;
                case SubscriptionType.StreamOffline:
                    {
                        var f = new EventSub.Format<EventSub.Condition.StreamOffline>
                        {
                            Type = subtype,
                            Condition = new EventSub.Condition.StreamOffline(tuat.TwitchInternalID),
                            Transport = new EventSub.Transport() { SessionId = sessionid }
                        };
                        data = JsonSerializer.Serialize(f, jsonOpsForSerialize);
                    }
                    break;
                case SubscriptionType.ChannelPointRedeemed:
                    {
                        var f = new EventSub.Format<EventSub.Condition.ChannelPointRedeemed>
                        {
                            Type = subtype,
                            Condition = new EventSub.Condition.ChannelPointRedeemed(tuat.TwitchInternalID),
                            Transport = new EventSub.Transport() { SessionId = sessionid }
                        };
                        data = JsonSerializer.Serialize(f, jsonOpsForSerialize);
                    }
                    break;
                case SubscriptionType.ChannelPointAutomaticReward:
                    {
                        var f = new EventSub.Format<EventSub.Condition.AutomaticChannelPoint>
                        {
                            Type = subtype,
                            Condition = new EventSub.Condition.AutomaticChannelPoint(tuat.TwitchInternalID),
                            Transport = new EventSub.Transport() { SessionId = sessionid }
                        };
                        data = JsonSerializer.Serialize(f, jsonOpsForSerialize);
                    }
                    break;
                case SubscriptionType.HypeBeginV2:
                    {
                        var f = new EventSub.Format<EventSub.Condition.HypeTrainBeginV2>
                        {
                            Type = subtype,
                            Condition = new EventSub.Condition.HypeTrainBeginV2(tuat.TwitchInternalID),
                            Transport = new EventSub.Transport() { SessionId = sessionid }
                        };
                        data = JsonSerializer.Serialize(f, jsonOpsForSerialize);
                    }
                    break;
                case SubscriptionType.HypeProgressV2:
                    {
                        var f = new EventSub.Format<EventSub.Condition.HypeTrainProgressV2>
                        {
                            Type = subtype,
                            Condition = new EventSub.Condition.HypeTrainProgressV2(tuat.TwitchInternalID),
                            Transport = new EventSub.Transport() { SessionId = sessionid }
                        };
                        data = JsonSerializer.Serialize(f, jsonOpsForSerialize);
                    }
                    break;
                case SubscriptionType.HypeEndV2:
                    {
                        var f = new EventSub.Format<EventSub.Condition.HypeTrainEndV2>
                        {
                            Type = subtype,
                            Condition = new EventSub.Condition.HypeTrainEndV2(tuat.TwitchInternalID),
                            Transport = new EventSub.Transport() { SessionId = sessionid }
                        };
                        data = JsonSerializer.Serialize(f, jsonOpsForSerialize);
                    }
                    break;
                case SubscriptionType.GoalBegin:
                    {
                        var f = new EventSub.Format<EventSub.Condition.GoalBegin>
                        {
                            Type = subtype,
                            Condition = new EventSub.Condition.GoalBegin(tuat.TwitchInternalID),
                            Transport = new EventSub.Transport() { SessionId = sessionid }
                        };
                        data = JsonSerializer.Serialize(f, jsonOpsForSerialize);
                    }
                    break;
                case SubscriptionType.GoalProgress:
                    {
                        var f = new EventSub.Format<EventSub.Condition.GoalProgress>
                        {
                            Type = subtype,
                            Condition = new EventSub.Condition.GoalProgress(tuat.TwitchInternalID),
                            Transport = new EventSub.Transport() { SessionId = sessionid }
                        };
                        data = JsonSerializer.Serialize(f, jsonOpsForSerialize);
                    }
                    break;
                case SubscriptionType.GoalEnd:
                    {
                        var f = new EventSub.Format<EventSub.Condition.GoalEnd>
                        {
                            Type = subtype,
                            Condition = new EventSub.Condition.GoalEnd(tuat.TwitchInternalID),
                            Transport = new EventSub.Transport() { SessionId = sessionid }
                        };
                        data = JsonSerializer.Serialize(f, jsonOpsForSerialize);
                    }
                    break;
                case SubscriptionType.ChannelSubscribe:
                    {
                        var f = new EventSub.Format<EventSub.Condition.Subscribe>
                        {
                            Type = subtype,
                            Condition = new EventSub.Condition.Subscribe(tuat.TwitchInternalID),
                            Transport = new EventSub.Transport() { SessionId = sessionid }
                        };
                        data = JsonSerializer.Serialize(f, jsonOpsForSerialize);
                    }
                    break;
                case SubscriptionType.ChannelSubscriptionGift:
                    {
                        var f = new EventSub.Format<EventSub.Condition.SubscribeGift>
                        {
                            Type = subtype,
                            Condition = new EventSub.Condition.SubscribeGift(tuat.TwitchInternalID),
                            Transport = new EventSub.Transport() { SessionId = sessionid }
                        };
                        data = JsonSerializer.Serialize(f, jsonOpsForSerialize);
                    }
                    break;
                case SubscriptionType.ChannelSubscriptionMessage:
                    {
                        var f = new EventSub.Format<EventSub.Condition.SubscribeMessage>
                        {
                            Type = subtype,
                            Condition = new EventSub.Condition.SubscribeMessage(tuat.TwitchInternalID),
                            Transport = new EventSub.Transport() { SessionId = sessionid }
                        };
                        data = JsonSerializer.Serialize(f, jsonOpsForSerialize);
                    }
                    break;
                case SubscriptionType.BitsUsed:
                    {
                        var f = new EventSub.Format<EventSub.Condition.BitsUsed>
                        {
                            Type = subtype,
                            Condition = new EventSub.Condition.BitsUsed(tuat.TwitchInternalID),
                            Transport = new EventSub.Transport() { SessionId = sessionid }
                        };
                        data = JsonSerializer.Serialize(f, jsonOpsForSerialize);
                    }
                    break;
                case SubscriptionType.ChannelChatMessage:
                    {
                        var f = new EventSub.Format<EventSub.Condition.ChannelChatMessage>
                        {
                            Type = subtype,
                            Condition = new EventSub.Condition.ChannelChatMessage(tuat.TwitchInternalID),
                            Transport = new EventSub.Transport() { SessionId = sessionid }
                        };
                        data = JsonSerializer.Serialize(f, jsonOpsForSerialize);
                    }
                    break;
                case SubscriptionType.CustomPowerUpBeta:
                    {
                        var f = new EventSub.Format<EventSub.Condition.CustomPowerUp>
                        {
                            Type = subtype,
                            Condition = new EventSub.Condition.CustomPowerUp(tuat.TwitchInternalID),
                            Transport = new EventSub.Transport() { SessionId = sessionid }
                        };
                        data = JsonSerializer.Serialize(f, jsonOpsForSerialize);
                    }
                    break;

            }

            try
            {
                return await APIwithPOST(url, data).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public async Task ModifyStreamInfo<T>(T sInfo) where T : ChannelInformation.ChannelInformationModifyModel
        {
            if (!tuat.HasData || tuat.TwitchInternalID == null || tuat.TwitchInternalID.Length < 1)
            {
                Console.WriteLine("less informations.");
                return;
            }
            var url = APIURLSettings.TwitchAPIURLBase + APIURLSettings.List[APIURLSettings.URLExt.Channels]
            + "?broadcaster_id=" + tuat.TwitchInternalID;

            var json = JsonSerializer.Serialize(sInfo, jsonOpsForSerialize);
            try
            {
                var da = await APIwithPatch(url, json).ConfigureAwait(false);
                if (!String.IsNullOrEmpty(da))
                {
                    var error = JsonSerializer.Deserialize<ErrorMessage>(da, jsonOpsForDeserialize);
                    if (error.Error != null)
                    {
                        throw new Exception(error.Message);
                    }
                }
            }
            catch (Exception e)
            {
                throw;
            }
        }

        public async Task<RewardLine> UpdateChannelPointReward(ChannelPointRewards.RewardLineForUpdate reward)
        {
            if (!tuat.HasData || tuat.TwitchInternalID == null || tuat.TwitchInternalID.Length < 1)
            {
                Console.WriteLine("less informations.");
                return null;
            }
            var url = APIURLSettings.TwitchAPIURLBase + APIURLSettings.List[APIURLSettings.URLExt.ChannelPoint]
                + "?broadcaster_id=" + tuat.TwitchInternalID + "&id=" + reward.Id;
            var json = JsonSerializer.Serialize(reward, jsonOpsForSerialize);
            try
            {
                var rList = JsonSerializer.Deserialize<ChannelPointRewards.RewardList>(await APIwithPatch(url, json).ConfigureAwait(false), jsonOpsForDeserialize);
                if (rList.Data.Count > 0)
                {
                    return rList.Data[0];
                }
                return null;
            }
            catch (Exception e)
            {
                throw;
            }
        }

        public async Task<string> DeleteChannelPointReward(ChannelPointRewards.RewardLine reward)
        {
            if (!tuat.HasData || tuat.TwitchInternalID == null || tuat.TwitchInternalID.Length < 1)
            {
                Console.WriteLine("less informations.");
                return null;
            }
            var url = APIURLSettings.TwitchAPIURLBase + APIURLSettings.List[APIURLSettings.URLExt.ChannelPoint]
                + "?broadcaster_id=" + tuat.TwitchInternalID + "&id=" + reward.Id;
            try
            {
                return await APIwithDELETE(url).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                throw;
            }
        }

        public async Task<List<RewardLine>> GetChannelPointRewardList(bool editableOnly)
        {
            if (!tuat.HasData || tuat.TwitchInternalID == null || tuat.TwitchInternalID.Length < 1)
            {
                Console.WriteLine("less informations.");
                return null;
            }
            var url = APIURLSettings.TwitchAPIURLBase + APIURLSettings.List[APIURLSettings.URLExt.ChannelPoint]
                + "?broadcaster_id=" + tuat.TwitchInternalID + "&only_manageable_rewards=" + (editableOnly ? "true" : "false");

            var dataList = new List<RewardLine>();
            HttpRequestMessage req = null;
            try
            {
                req = new HttpRequestMessage(HttpMethod.Get, url);
                req.Headers.TryAddWithoutValidation("Authorization", "Bearer " + tuat.OAuthToken);
                req.Headers.TryAddWithoutValidation("Client-Id", tuat.ClientID);

                var msg = await hClient.SendAsync(req).ConfigureAwait(false);
                var text = await msg.Content.ReadAsStringAsync().ConfigureAwait(false);

                var error = JsonSerializer.Deserialize<ErrorMessage>(text, jsonOpsForDeserialize);
                if (error.Error != null)
                {
                    throw new Exception(error.Message);
                }

                dataList = JsonSerializer.Deserialize<ChannelPointRewards.RewardList>(text, jsonOpsForDeserialize).Data;
            }
            catch (Exception e)
            {
                throw;
            }
            finally
            {
                if (req != null)
                {
                    req.Dispose();
                }
            }
            return dataList;
        }

        public async Task<List<CustomPowerUp.PowerUpLine>> GetCustomPowerUp()
        {
            if (!tuat.HasData || tuat.TwitchInternalID == null || tuat.TwitchInternalID.Length < 1)
            {
                Console.WriteLine("less informations.");
                return null;
            }
            var url = APIURLSettings.TwitchAPIURLBase + APIURLSettings.List[APIURLSettings.URLExt.CustomPowerUp]
                + "?broadcaster_id=" + tuat.TwitchInternalID;

            var dataList = new List<CustomPowerUp.PowerUpLine>();
            HttpRequestMessage req = null;
            try
            {
                req = new HttpRequestMessage(HttpMethod.Get, url);
                req.Headers.TryAddWithoutValidation("Authorization", "Bearer " + tuat.OAuthToken);
                req.Headers.TryAddWithoutValidation("Client-Id", tuat.ClientID);

                var msg = await hClient.SendAsync(req).ConfigureAwait(false);
                var text = await msg.Content.ReadAsStringAsync().ConfigureAwait(false);

                var error = JsonSerializer.Deserialize<ErrorMessage>(text, jsonOpsForDeserialize);
                if (error.Error != null)
                {
                    throw new Exception(error.Message);
                }

                dataList = JsonSerializer.Deserialize<CustomPowerUp.PowerUpList>(text, jsonOpsForDeserialize).Data;
            }
            catch (Exception e)
            {
                throw;
            }
            finally
            {
                if (req != null)
                {
                    req.Dispose();
                }
            }
            return dataList;
        }

        private string GetStringFromDateAtUTC(DateTime dt)
        {
            return dt.ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ssZ");
        }
        private string GetStringFromDateAtUTCMinus(DateTime dt, TimeSpan ts)
        {
            DateTime wk = dt - ts;
            wk = wk.ToUniversalTime();
            return wk.ToString("yyyy-MM-ddTHH:mm:ssZ");
        }

        public async Task<List<Clips.Data>> GetClips(IProgress<TwitchAPIProgressCounter> progC, CancellationToken cToken)
        {
            return await GetClips(tuat.TwitchInternalID, progC, cToken, false, false).ConfigureAwait(false);
        }
        public async Task<List<Clips.Data>> GetClipsByLoginId(string streamerLoginId, IProgress<TwitchAPIProgressCounter> progC, CancellationToken cToken)
        {
            var users = await GetUserInfo(new List<String>() { streamerLoginId }, null, (new CancellationTokenSource()).Token).ConfigureAwait(false);
            if (users.Count < 1)
            {
                return null;
            }
            if (users[0].Description != null && users[0].Description != "" && users[0].Description.ToLower().IndexOf("[no te3 clips]") != -1)
            {
                return null;
            }
            return await GetClips(users[0].Id, progC, cToken, false, false).ConfigureAwait(false);
        }

        public async Task<Clips.Data> GetSingleClipByLoginId(string streamerLoginId)
        {
            var users = await GetUserInfo(new List<String>() { streamerLoginId }, null, (new CancellationTokenSource()).Token).ConfigureAwait(false);
            if (users.Count < 1)
            {
                return null;
            }
            if (users[0].Description != null && users[0].Description != "" && users[0].Description.ToLower().IndexOf("[no te3 clips]") != -1)
            {
                return null;
            }
            var ret = await GetClips(users[0].Id, null, default, 1, true, false).ConfigureAwait(false);

            if (ret.Count > 0)
            {
                return ret[0];
            }
            return null;
        }

        public async Task<Clips.Data> GetSingleFeaturedClipByLoginId(string streamerLoginId)
        {
            var users = await GetUserInfo(new List<String>() { streamerLoginId }, null, (new CancellationTokenSource()).Token).ConfigureAwait(false);
            if (users.Count < 1)
            {
                return null;
            }
            if (users[0].Description != null && users[0].Description != "" && users[0].Description.ToLower().IndexOf("[no te3 clips]") != -1)
            {
                return null;
            }
            var ret = await GetClips(users[0].Id, null, default, 1, true, true).ConfigureAwait(false);

            if (ret.Count > 0)
            {
                return ret[0];
            }
            return null;
        }

        public async Task<Clips.Data> GetClipByLoginIdNewest(string streamerLoginId, IProgress<TwitchAPIProgressCounter> progC, CancellationToken cToken, int days, bool featured)
        {
            var users = await GetUserInfo(new List<String>() { streamerLoginId }, null, (new CancellationTokenSource()).Token).ConfigureAwait(false);
            if (users.Count < 1)
            {
                return null;
            }
            if (users[0].Description != null && users[0].Description != "" && users[0].Description.ToLower().IndexOf("[no te3 clips]") != -1)
            {
                return null;
            }
            var dt = DateTime.Now;
            var ts = TimeSpan.FromDays(days > 7 ? days : 7);
            var clips = await GetClipsWithDate(users[0].Id, progC, cToken, getClipsCount, false, GetStringFromDateAtUTCMinus(dt, ts), GetStringFromDateAtUTC(dt), featured).ConfigureAwait(false);
            var clip = clips.OrderByDescending(x => x.CreatedAt).FirstOrDefault();
            return clip;
        }

        public async Task<Clips.Data> GetFeaturedClipByLoginIdNewest(string streamerLoginId, IProgress<TwitchAPIProgressCounter> progC, CancellationToken cToken, int days)
        {
            var users = await GetUserInfo(new List<String>() { streamerLoginId }, null, (new CancellationTokenSource()).Token).ConfigureAwait(false);
            if (users.Count < 1)
            {
                return null;
            }
            if (users[0].Description != null && users[0].Description != "" && users[0].Description.ToLower().IndexOf("[no te3 clips]") != -1)
            {
                return null;
            }
            var dt = DateTime.Now;
            var ts = TimeSpan.FromDays(days > 7 ? days : 7);
            var clips = await GetClipsWithDate(users[0].Id, progC, cToken, getClipsCount, false, GetStringFromDateAtUTCMinus(dt, ts), GetStringFromDateAtUTC(dt), true).ConfigureAwait(false);
            var clip = clips.OrderByDescending(x => x.CreatedAt).FirstOrDefault();
            return clip;
        }

        public async Task<List<Clips.Data>> GetClipsByLoginIdWithDate(string streamerLoginId, int num, IProgress<TwitchAPIProgressCounter> progC, CancellationToken cToken, bool featured)
        {
            var users = await GetUserInfo(new List<String>() { streamerLoginId }, null, (new CancellationTokenSource()).Token).ConfigureAwait(false);
            if (users.Count < 1)
            {
                return null;
            }
            if (users[0].Description != null && users[0].Description != "" && users[0].Description.ToLower().IndexOf("[no te3 clips]") != -1)
            {
                return null;
            }
            var clips = await GetClipsWithDate(users[0].Id, progC, cToken, num, true, null, null, featured).ConfigureAwait(false);
            if (clips.Count > 0)
            {
                return clips;
            }
            else
            {
                return null;
            }
        }



        public async Task<Clips.Data> GetClipByLoginIdWithDate(string streamerLoginId, IProgress<TwitchAPIProgressCounter> progC, CancellationToken cToken, DateTime dt, TimeSpan ts)
        {
            var users = await GetUserInfo(new List<String>() { streamerLoginId }, null, (new CancellationTokenSource()).Token).ConfigureAwait(false);
            if (users.Count < 1)
            {
                return null;
            }
            if (users[0].Description != null && users[0].Description != "" && users[0].Description.ToLower().IndexOf("[no te3 clips]") != -1)
            {
                return null;
            }
            var clips = await GetClipsWithDate(users[0].Id, progC, cToken,
                1,
                true,
                GetStringFromDateAtUTCMinus(dt, ts),
                GetStringFromDateAtUTC(dt), false).ConfigureAwait(false);
            if (clips.Count > 0)
            {
                return clips[0];
            }
            else
            {
                return null;
            }
        }

        public async Task<List<Clips.Data>> GetClips(string streamerNumId, IProgress<TwitchAPIProgressCounter> progC, CancellationToken cToken, int maxNum, bool force1Page, bool featured)
        {
            return await GetClipsWithDate(streamerNumId, progC, cToken, maxNum, force1Page, null, null, featured).ConfigureAwait(false);
        }

        public async Task<List<Clips.Data>> GetClips(string streamerNumId, IProgress<TwitchAPIProgressCounter> progC, CancellationToken cToken, bool force1Page, bool featured)
        {
            return await GetClipsWithDate(streamerNumId, progC, cToken, getClipsCount, force1Page, null, null, featured).ConfigureAwait(false);
        }

        public async Task<List<Clips.Data>> GetClipsWithDate(string streamerNumId, IProgress<TwitchAPIProgressCounter> progC, CancellationToken cToken, int clipMaxNum, bool force1Page, string past, string future, bool featured)
        {
            if (tuat.TwitchInternalID == null || tuat.TwitchInternalID.Length < 1)
            {
                return null;
            }

            string urlBase = APIURLSettings.TwitchAPIURLBase + APIURLSettings.List[APIURLSettings.URLExt.Clips] +
                "?first=" + clipMaxNum.ToString() + "&broadcaster_id=" + streamerNumId;
            if (past != null && future != null)
            {
                urlBase += "&started_at=" + past + "&ended_at=" + future;
            }
            if (featured)
            {
                urlBase += "&is_featured=true";
            }

            var clips = new List<Clips.Data>();

            string pagination = "";
            bool loop = true;

            while (loop)
            {
                if (cToken.IsCancellationRequested)
                {
                    return null;
                }

                string queUrl = string.Copy(urlBase);
                if (pagination != null && pagination.Length > 0)
                {
                    await Task.Delay(400);
                    queUrl += "&after=" + pagination;
                }

                HttpRequestMessage req = null;
                try
                {
                    req = new HttpRequestMessage(HttpMethod.Get, queUrl);
                    req.Headers.TryAddWithoutValidation("Authorization", "Bearer " + tuat.OAuthToken);
                    req.Headers.TryAddWithoutValidation("Client-Id", tuat.ClientID);
                    var msg = await hClient.SendAsync(req).ConfigureAwait(false);
                    var text = await msg.Content.ReadAsStringAsync().ConfigureAwait(false);

                    var error = JsonSerializer.Deserialize<ErrorMessage>(text, jsonOpsForDeserialize);
                    if (error.Error != null)
                    {
                        throw new Exception(error.Message);
                    }

                    var jsonData = JsonSerializer.Deserialize<Clips.Format>(text, jsonOpsForDeserialize);
                    clips.AddRange(jsonData.Data);
                    pagination = jsonData.Pagination.Cursor;
                    if (String.IsNullOrEmpty(pagination))
                    {
                        loop = false;
                    }

                    if (progC != null)
                    {
                        progC.Report(new TwitchAPIProgressCounter() { Acquired = clips.Count, Total = jsonData.Data.Count < clips.Count ? clips.Count : jsonData.Data.Count });
                    }

                    if (force1Page)
                    {
                        break;
                    }
                }
                catch (Exception e)
                {
                    throw;
                }
                finally
                {
                    if (req != null)
                    {
                        req.Dispose();
                    }
                }
            }
            return clips;
        }

        public async Task<List<UserInfo.User>> GetUserInfo(List<String> targets, IProgress<TwitchAPIProgressCounter> progC, CancellationToken cToken)
        {

            string urlBase = APIURLSettings.TwitchAPIURLBase + APIURLSettings.List[APIURLSettings.URLExt.Users] +
                "?login=";
            var users = new List<UserInfo.User>();

            bool loop = true;
            int cnt = 0;

            if (targets == null || targets.Count == 0)
            {
                return users;
            }

            while (loop)
            {
                loop = false;
                if (cToken.IsCancellationRequested)
                {
                    return null;
                }
                string queUrl = string.Copy(urlBase);
                int range = getUserInfoCount;
                List<string> targetUsers;

                if (targets.Count > getUserInfoCount)
                {
                    if (cnt + range > targets.Count)
                    {
                        range = targets.Count - cnt;
                    }
                    targetUsers = targets.GetRange(cnt, range);
                    if (cnt != 0)
                    {
                        await Task.Delay(400);
                    }
                }
                else
                {
                    targetUsers = targets;
                }

                cnt += targetUsers.Count;
                queUrl += String.Join("&login=", targetUsers);

                HttpRequestMessage req = null;
                try
                {
                    req = new HttpRequestMessage(HttpMethod.Get, queUrl);
                    req.Headers.TryAddWithoutValidation("Authorization", "Bearer " + tuat.OAuthToken);
                    req.Headers.TryAddWithoutValidation("Client-Id", tuat.ClientID);
                    var msg = await hClient.SendAsync(req).ConfigureAwait(false);
                    var text = await msg.Content.ReadAsStringAsync().ConfigureAwait(false);

                    var error = JsonSerializer.Deserialize<ErrorMessage>(text, jsonOpsForDeserialize);
                    if (error.Error != null)
                    {
                        throw new Exception(error.Message);
                    }

                    var us = JsonSerializer.Deserialize<UserInfo.UserList>(text, jsonOpsForDeserialize);

                    if (us.Data != null && us.Data.Count > 0)
                    {
                        users.AddRange(us.Data);
                    }

                    if (progC != null)
                    {
                        progC.Report(new TwitchAPIProgressCounter() { Acquired = users.Count, Total = targets.Count });
                    }

                }
                catch (Exception e)
                {
                    throw;
                }
                finally
                {
                    if (req != null)
                    {
                        req.Dispose();
                    }
                }

                if (cnt < targets.Count)
                {
                    loop = true;
                }
            }

            return users;
        }

        public async Task<List<Subscribers.DataLine>> GetSubscriberList(IProgress<TwitchAPIProgressCounter> progC, CancellationToken cToken)
        {
            if (tuat.TwitchInternalID == null || tuat.TwitchInternalID.Length < 1)
            {
                return null;
            }

            string urlBase = APIURLSettings.TwitchAPIURLBase + APIURLSettings.List[APIURLSettings.URLExt.Subscriptions] +
                "?first=" + getSubscCount.ToString() + "&broadcaster_id=" + tuat.TwitchInternalID;

            var subscribers = new List<Subscribers.DataLine>();

            string pagination = "";
            bool loop = true;

            while (loop)
            {
                if (cToken.IsCancellationRequested)
                {
                    return null;
                }

                string queUrl = string.Copy(urlBase);
                if (pagination != null && pagination.Length > 0)
                {
                    await Task.Delay(400);
                    queUrl += "&after=" + pagination;
                }

                HttpRequestMessage req = null;
                try
                {
                    req = new HttpRequestMessage(HttpMethod.Get, queUrl);
                    req.Headers.TryAddWithoutValidation("Authorization", "Bearer " + tuat.OAuthToken);
                    req.Headers.TryAddWithoutValidation("Client-Id", tuat.ClientID);
                    var msg = await hClient.SendAsync(req).ConfigureAwait(false);
                    var text = await msg.Content.ReadAsStringAsync().ConfigureAwait(false);

                    var error = JsonSerializer.Deserialize<ErrorMessage>(text, jsonOpsForDeserialize);
                    if (error.Error != null)
                    {
                        throw new Exception(error.Message);
                    }

                    var subs = JsonSerializer.Deserialize<Subscribers.SubscriberList>(text, jsonOpsForDeserialize);

                    if (subs.Total == 0)
                    {
                        return new List<Subscribers.DataLine>();
                    }

                    subscribers.AddRange(subs.Data.Where(x => x.User_login != tuat.UserName));

                    pagination = subs.Pagination.Cursor;
                    if (String.IsNullOrEmpty(pagination) || subscribers.Count >= subs.Total)
                    {
                        loop = false;
                    }

                    if (progC != null)
                    {
                        progC.Report(new TwitchAPIProgressCounter() { Acquired = subscribers.Count, Total = subs.Total });
                    }
                }
                catch (Exception e)
                {
                    throw;
                }
                finally
                {
                    if (req != null)
                    {
                        req.Dispose();
                    }
                }
            }
            return subscribers;
        }

        public async Task<List<ChannelInformationData>> GetChannelData(List<String> targetnumids, IProgress<TwitchAPIProgressCounter> progC, CancellationToken cToken)
        {
            if (targetnumids == null || targetnumids.Count == 0)
            {
                return new List<ChannelInformationData>();
            }

            string urlBase = APIURLSettings.TwitchAPIURLBase + APIURLSettings.List[APIURLSettings.URLExt.Channels]
                + "?broadcaster_id=";

            var channels = new List<ChannelInformationData>();

            bool loop = true;
            int cnt = 0;

            while (loop)
            {
                loop = false;
                if (cToken.IsCancellationRequested)
                {
                    return channels;
                }

                string queUrl = string.Copy(urlBase);
                int range = getUserInfoCount;
                List<string> targetUsers;

                if (targetnumids.Count > getUserInfoCount)
                {
                    if (cnt + range > targetnumids.Count)
                    {
                        range = targetnumids.Count - cnt;
                    }
                    targetUsers = targetnumids.GetRange(cnt, range);
                    if (cnt != 0)
                    {
                        await Task.Delay(400);
                    }
                }
                else
                {
                    targetUsers = targetnumids;
                }
                cnt += targetUsers.Count;
                queUrl += String.Join("&broadcaster_id=", targetUsers);

                HttpRequestMessage req = null;
                try
                {
                    req = new HttpRequestMessage(HttpMethod.Get, queUrl);
                    req.Headers.TryAddWithoutValidation("Authorization", "Bearer " + tuat.OAuthToken);
                    req.Headers.TryAddWithoutValidation("Client-Id", tuat.ClientID);

                    var msg = await hClient.SendAsync(req).ConfigureAwait(false);
                    var text = await msg.Content.ReadAsStringAsync().ConfigureAwait(false);
                    var error = JsonSerializer.Deserialize<ErrorMessage>(text, jsonOpsForDeserialize);
                    if (error.Error != null)
                    {
                        throw new Exception(error.Message);
                    }
                    var chList = JsonSerializer.Deserialize<ChannelInformation.ChannelInformation>(text, jsonOpsForDeserialize);
                    if (chList.Data != null && chList.Data.Count > 0)
                    {
                        channels.AddRange(chList.Data);
                    }
                    if (progC != null)
                    {
                        progC.Report(new TwitchAPIProgressCounter() { Acquired = channels.Count, Total = targetnumids.Count });
                    }
                }
                catch (Exception d)
                {
                    throw;
                }
                finally
                {
                    if (req != null)
                    {
                        req.Dispose();
                    }
                }

                if (cnt < targetnumids.Count)
                {
                    loop = true;
                }
            }

            return channels;
        }


        public async Task<List<StreamData>> GetStreamData(List<String> targets, IProgress<TwitchAPIProgressCounter> progC, CancellationToken cToken)
        {
            string urlBase = APIURLSettings.TwitchAPIURLBase + APIURLSettings.List[APIURLSettings.URLExt.Streams] +
                "?user_login=";

            var users = new List<StreamData>();

            bool loop = true;
            int cnt = 0;

            if (targets == null || targets.Count == 0)
            {
                return users;
            }

            while (loop)
            {
                loop = false;

                if (cToken.IsCancellationRequested)
                {
                    return users;
                }

                string queUrl = string.Copy(urlBase);
                int range = getUserInfoCount;
                List<string> targetUsers;

                if (targets.Count > getUserInfoCount)
                {
                    if (cnt + range > targets.Count)
                    {
                        range = targets.Count - cnt;
                    }
                    targetUsers = targets.GetRange(cnt, range);
                    if (cnt != 0)
                    {
                        await Task.Delay(400);
                    }
                }
                else
                {
                    targetUsers = targets;
                }
                cnt += targetUsers.Count;
                queUrl += String.Join("&user_login=", targetUsers);

                HttpRequestMessage req = null;
                try
                {
                    req = new HttpRequestMessage(HttpMethod.Get, queUrl);
                    req.Headers.TryAddWithoutValidation("Authorization", "Bearer " + tuat.OAuthToken);
                    req.Headers.TryAddWithoutValidation("Client-Id", tuat.ClientID);
                    var msg = await hClient.SendAsync(req).ConfigureAwait(false);
                    var text = await msg.Content.ReadAsStringAsync().ConfigureAwait(false);

                    var error = JsonSerializer.Deserialize<ErrorMessage>(text, jsonOpsForDeserialize);
                    if (error.Error != null)
                    {
                        throw new Exception(error.Message);
                    }

                    var strm = JsonSerializer.Deserialize<Streams>(text, jsonOpsForDeserialize);

                    if (strm.Data != null && strm.Data.Count > 0)
                    {
                        users.AddRange(strm.Data);
                    }

                    if (progC != null)
                    {
                        progC.Report(new TwitchAPIProgressCounter() { Acquired = users.Count, Total = targets.Count });
                    }

                }
                catch (Exception e)
                {
                    throw;
                }
                finally
                {
                    if (req != null)
                    {
                        req.Dispose();
                    }
                }

                if (cnt < targets.Count)
                {
                    loop = true;
                }
            }

            return users;
        }



        public async Task<List<PersonData>> GetFollowerList(IProgress<TwitchAPIProgressCounter> progC, CancellationToken cToken)
        {
            if (tuat.TwitchInternalID == null || tuat.TwitchInternalID.Length < 1)
            {
                return null;
            }
            string urlBase = APIURLSettings.TwitchAPIURLBase + APIURLSettings.List[APIURLSettings.URLExt.Followers] +
                "?first=" + getFollowerCount.ToString() + "&to_id=" + tuat.TwitchInternalID;

            var followers = new List<PersonData>();

            string pagination = "";
            bool loop = true;

            while (loop)
            {
                if (cToken.IsCancellationRequested)
                {
                    return null;
                }

                string queUrl = string.Copy(urlBase);
                if (pagination != null && pagination.Length > 0)
                {
                    await Task.Delay(400);
                    queUrl += "&after=" + pagination;
                }

                HttpRequestMessage req = null;
                try
                {
                    req = new HttpRequestMessage(HttpMethod.Get, queUrl);
                    req.Headers.TryAddWithoutValidation("Authorization", "Bearer " + tuat.OAuthToken);
                    req.Headers.TryAddWithoutValidation("Client-Id", tuat.ClientID);
                    var msg = await hClient.SendAsync(req).ConfigureAwait(false);
                    var text = await msg.Content.ReadAsStringAsync().ConfigureAwait(false);

                    var error = JsonSerializer.Deserialize<ErrorMessage>(text, jsonOpsForDeserialize);
                    if (error.Error != null)
                    {
                        throw new Exception(error.Message);
                    }

                    var fols = JsonSerializer.Deserialize<FollowerList>(text, jsonOpsForDeserialize);

                    if (fols.Total == 0)
                    {
                        return new List<PersonData>();
                    }

                    followers.AddRange(fols.Data);

                    pagination = fols.Pagination.Cursor;
                    if (String.IsNullOrEmpty(pagination) || followers.Count >= fols.Total)
                    {
                        loop = false;
                    }

                    if (progC != null)
                    {
                        progC.Report(new TwitchAPIProgressCounter() { Acquired = followers.Count, Total = fols.Total });
                    }

                }
                catch (Exception e)
                {
                    throw;
                }
                finally
                {
                    if (req != null)
                    {
                        req.Dispose();
                    }
                }
            }
            return followers;
        }

        public async Task<SearchCategory.CategoryList> SearchCategories(string title, int num)
        {
            if (!tuat.HasData || tuat.TwitchInternalID == null || tuat.TwitchInternalID.Length < 1)
            {
                Console.WriteLine("less informations.");
                return null;
            }
            if (String.IsNullOrEmpty(title))
            {
                return null;
            }

            string url = APIURLSettings.TwitchAPIURLBase + APIURLSettings.List[APIURLSettings.URLExt.SearchCategories] +
                "?query=" + Uri.EscapeDataString(title) + "&first=" + num.ToString();

            HttpRequestMessage req = null;
            try
            {
                req = new HttpRequestMessage(HttpMethod.Get, url);
                req.Headers.TryAddWithoutValidation("Authorization", "Bearer " + tuat.OAuthToken);
                req.Headers.TryAddWithoutValidation("Client-Id", tuat.ClientID);
                var msg = await hClient.SendAsync(req).ConfigureAwait(false);
                var text = await msg.Content.ReadAsStringAsync().ConfigureAwait(false);

                var error = JsonSerializer.Deserialize<ErrorMessage>(text, jsonOpsForDeserialize);
                if (error.Error != null)
                {
                    throw new Exception(error.Message);
                }

                return JsonSerializer.Deserialize<SearchCategory.CategoryList>(text, jsonOpsForDeserialize);

            }
            catch (Exception e)
            {
                throw;
            }
            finally
            {
                if (req != null)
                {
                    req.Dispose();
                }
            }
        }

        public async Task<int> CheckValidate()
        {
            int res = -1;
            HttpRequestMessage req = null;
            try
            {
                req = new HttpRequestMessage(HttpMethod.Get, APIURLSettings.TwitchAuthURLBase);
                req.Headers.TryAddWithoutValidation("Authorization", "Bearer " + tuat.OAuthToken);
                var msg = await hClient.SendAsync(req).ConfigureAwait(false);
                var text = await msg.Content.ReadAsStringAsync().ConfigureAwait(false);

                var error = JsonSerializer.Deserialize<Validate.Info>(text, jsonOpsForDeserialize);
                if (error.Status != 401)
                {
                    if (error.LoginId != null && error.LoginId.Length > 0 && error.InternalID != null && error.InternalID.Length > 0)
                    {
                        tuat.TwitchInternalID = error.InternalID;
                        tuat.UserName = error.LoginId;
                        res = error.ExpiresIn;
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("Error: " + e.Message + " " + e.StackTrace);
                throw;
            }
            finally
            {
                if (req != null)
                {
                    req.Dispose();
                }
            }

            return res;
        }

        public async Task<GlobalEmotes.GlobalEmotes> GetGlobalEmotes()
        {
            HttpRequestMessage req = null;
            try
            {
                req = new HttpRequestMessage(HttpMethod.Get, APIURLSettings.TwitchAPIURLBase + APIURLSettings.List[APIURLSettings.URLExt.GlobalEmotes]);
                req.Headers.TryAddWithoutValidation("Authorization", "Bearer " + tuat.OAuthToken);
                req.Headers.TryAddWithoutValidation("Client-Id", tuat.ClientID);
                var msg = await hClient.SendAsync(req).ConfigureAwait(false);
                var text = await msg.Content.ReadAsStringAsync().ConfigureAwait(false);
                var error = JsonSerializer.Deserialize<ErrorMessage>(text, jsonOpsForDeserialize);
                if (error.Error != null)
                {
                    throw new Exception(error.Message);
                }
                return JsonSerializer.Deserialize<GlobalEmotes.GlobalEmotes>(text, jsonOpsForDeserialize);
            }
            catch (Exception e)
            {
                throw;
            }
            finally
            {
                if (req != null)
                {
                    req.Dispose();
                }
            }
        }

        public async Task<ChannelEmotes.ChannelEmotes> GetChannelEmotesByLoginID(string loginID)
        {
            var users = await GetUserInfo(new List<String>() { loginID }, null, (new CancellationTokenSource()).Token);
            if (users.Count > 0)
            {
                var toUserInternalID = users[0].Id;
                return await GetChannelEmotes(toUserInternalID);
            }
            return null;
        }

        public async Task<ChannelEmotes.ChannelEmotes> GetChannelEmotes(string internalId)
        {
            HttpRequestMessage req = null;
            try
            {
                req = new HttpRequestMessage(HttpMethod.Get, APIURLSettings.TwitchAPIURLBase + APIURLSettings.List[APIURLSettings.URLExt.ChannelEmotes] + "?broadcaster_id=" + internalId);
                req.Headers.TryAddWithoutValidation("Authorization", "Bearer " + tuat.OAuthToken);
                req.Headers.TryAddWithoutValidation("Client-Id", tuat.ClientID);
                var msg = await hClient.SendAsync(req).ConfigureAwait(false);
                var text = await msg.Content.ReadAsStringAsync().ConfigureAwait(false);
                var error = JsonSerializer.Deserialize<ErrorMessage>(text, jsonOpsForDeserialize);
                if (error.Error != null)
                {
                    throw new Exception(error.Message);
                }
                return JsonSerializer.Deserialize<ChannelEmotes.ChannelEmotes>(text, jsonOpsForDeserialize);
            }
            catch (Exception e)
            {
                throw;
            }
            finally
            {
                if (req != null)
                {
                    req.Dispose();
                }
            }
        }

        public async Task UpdateChatSettings(ChatSettings.Format format)
        {
            if (!tuat.HasData || tuat.TwitchInternalID == null || tuat.TwitchInternalID.Length < 1)
            {
                Console.WriteLine("less informations.");
                return;
            }

            var url = APIURLSettings.TwitchAPIURLBase + APIURLSettings.List[APIURLSettings.URLExt.ChatSettings]
                + "?broadcaster_id=" + tuat.TwitchInternalID + "&moderator_id=" + tuat.TwitchInternalID;

            var json = format.ToString();
            try
            {
                var da = await APIwithPatch(url, json).ConfigureAwait(false);
                var error = JsonSerializer.Deserialize<ErrorMessage>(da, jsonOpsForDeserialize);
                if (error.Error != null)
                {
                    throw new Exception(error.Message);
                }
            }
            catch (Exception e)
            {
                throw;
            }
        }


        public async Task<List<DataObj>> GetUnfulfilledRedemptionList(string rewardID)
        {
            if (tuat.TwitchInternalID == null || tuat.TwitchInternalID.Length < 1)
            {
                return new List<DataObj>();
            }

            string urlBase = APIURLSettings.TwitchAPIURLBase + APIURLSettings.List[APIURLSettings.URLExt.CustomRewardRedemption] +
                "?first=50&status=UNFULFILLED&broadcaster_id=" + tuat.TwitchInternalID + "&reward_id=" + rewardID;

            var redemptions = new List<DataObj>();

            string pagination = "";
            bool loop = true;

            while (loop)
            {
                string queUrl = string.Copy(urlBase);
                if (!String.IsNullOrEmpty(pagination))
                {
                    await Task.Delay(10);
                    queUrl += "&after=" + pagination;
                }

                HttpRequestMessage req = null;
                try
                {
                    req = new HttpRequestMessage(HttpMethod.Get, queUrl);
                    req.Headers.TryAddWithoutValidation("Authorization", "Bearer " + tuat.OAuthToken);
                    req.Headers.TryAddWithoutValidation("Client-Id", tuat.ClientID);
                    var msg = await hClient.SendAsync(req).ConfigureAwait(false);
                    var text = await msg.Content.ReadAsStringAsync().ConfigureAwait(false);

                    var error = JsonSerializer.Deserialize<ErrorMessage>(text, jsonOpsForDeserialize);
                    if (error.Error != null)
                    {
                        throw new Exception(error.Message);
                    }

                    var redem = JsonSerializer.Deserialize<Redemption>(text, jsonOpsForDeserialize);
                    foreach (var r in redem.Data)
                    {
                        redemptions.Add(r);
                    }

                    pagination = redem.Pagination.Cursor;
                    if (String.IsNullOrEmpty(pagination))
                    {
                        loop = false;
                    }

                }
                catch (Exception e)
                {
                    throw;
                }
                finally
                {
                    if (req != null)
                    {
                        req.Dispose();
                    }
                }
            }
            return redemptions;
        }

        public async Task<List<DataObj>> GetUnfulfilledRedemptionListByUserLogin(string rewardID, string targetUserLogin, int maxnum = 1)
        {
            if (tuat.TwitchInternalID == null || tuat.TwitchInternalID.Length < 1)
            {
                return new List<DataObj>();
            }

            string urlBase = APIURLSettings.TwitchAPIURLBase + APIURLSettings.List[APIURLSettings.URLExt.CustomRewardRedemption] +
                "?first=50&status=UNFULFILLED&broadcaster_id=" + tuat.TwitchInternalID + "&reward_id=" + rewardID;

            var redemptions = new List<DataObj>();

            string pagination = "";
            bool loop = true;

            if (maxnum < 1)
            {
                maxnum = 1;
            }

            while (loop)
            {
                string queUrl = string.Copy(urlBase);
                if (!String.IsNullOrEmpty(pagination))
                {
                    await Task.Delay(10);
                    queUrl += "&after=" + pagination;
                }

                HttpRequestMessage req = null;
                try
                {
                    req = new HttpRequestMessage(HttpMethod.Get, queUrl);
                    req.Headers.TryAddWithoutValidation("Authorization", "Bearer " + tuat.OAuthToken);
                    req.Headers.TryAddWithoutValidation("Client-Id", tuat.ClientID);
                    var msg = await hClient.SendAsync(req).ConfigureAwait(false);
                    var text = await msg.Content.ReadAsStringAsync().ConfigureAwait(false);

                    var error = JsonSerializer.Deserialize<ErrorMessage>(text, jsonOpsForDeserialize);
                    if (error.Error != null)
                    {
                        throw new Exception(error.Message);
                    }

                    var redem = JsonSerializer.Deserialize<Redemption>(text, jsonOpsForDeserialize);
                    foreach (var r in redem.Data)
                    {
                        if (r.UserLogin == targetUserLogin)
                        {
                            redemptions.Add(r);
                        }
                        if (redemptions.Count >= maxnum)
                        {
                            loop = false;
                            break;
                        }
                    }

                    pagination = redem.Pagination.Cursor;
                    if (String.IsNullOrEmpty(pagination))
                    {
                        loop = false;
                    }

                }
                catch (Exception e)
                {
                    throw;
                }
                finally
                {
                    if (req != null)
                    {
                        req.Dispose();
                    }
                }
            }
            return redemptions;
        }

        public async Task UpdateRedemptionStatus(string rewardID, string redemptionID, StatusList status)
        {
            if (tuat.TwitchInternalID == null || tuat.TwitchInternalID.Length < 1)
            {
                return;
            }
            var url = APIURLSettings.TwitchAPIURLBase + APIURLSettings.List[APIURLSettings.URLExt.CustomRewardRedemption] +
                "?broadcaster_id=" + tuat.TwitchInternalID + "&reward_id=" + rewardID + "&id=" + redemptionID;

            var data = new StatusLoader() { Status = status.ToString() };
            var json = JsonSerializer.Serialize(data, jsonOpsForSerialize);
            try
            {
                var text = await APIwithPatch(url, json).ConfigureAwait(false);
                var error = JsonSerializer.Deserialize<ErrorMessage>(text, jsonOpsForDeserialize);
                if (error.Error != null)
                {
                    throw new Exception(error.Message);
                }
            }
            catch (Exception e)
            {
                throw;
            }
        }


        public async Task UpdateRedemptionStatusSingleReward(List<DataObj> redemptions, StatusList status)
        {
            if (tuat.TwitchInternalID == null || tuat.TwitchInternalID.Length < 1)
            {
                return;
            }

            var urlBase = APIURLSettings.TwitchAPIURLBase + APIURLSettings.List[APIURLSettings.URLExt.CustomRewardRedemption] +
                "?broadcaster_id=" + tuat.TwitchInternalID;

            var data = new StatusLoader() { Status = status.ToString() };
            var json = JsonSerializer.Serialize(data, jsonOpsForSerialize);

            int total = 0;
            try
            {
                bool loop = true;
                while (loop)
                {
                    var range = redemptions.Skip(total).Take(50).ToList();
                    if (range.Count < 1)
                    {
                        break;
                    }
                    total += range.Count;
                    if (total >= redemptions.Count)
                    {
                        loop = false;
                    }
                    var ids = String.Join("&id=", range.Select(x => x.Id));

                    var text = await APIwithPatch(urlBase + "&reward_id=" + range[0].Reward.Id + "&id=" + ids, json).ConfigureAwait(false);
                    var error = JsonSerializer.Deserialize<ErrorMessage>(text, jsonOpsForDeserialize);
                    if (error.Error != null)
                    {
                        throw new Exception(error.Message);
                    }
                }
            }
            catch (Exception e)
            {
                throw;
            }

        }

        public async Task GetInternalID()
        {
            HttpRequestMessage req = null;
            string internalID = null;

            try
            {
                req = new HttpRequestMessage(HttpMethod.Get, APIURLSettings.TwitchAPIURLBase + APIURLSettings.List[APIURLSettings.URLExt.Users]
                    + "?login=" + tuat.UserName);
                req.Headers.TryAddWithoutValidation("Authorization", "Bearer " + tuat.OAuthToken);
                req.Headers.TryAddWithoutValidation("Client-Id", tuat.ClientID);
                var msg = await hClient.SendAsync(req).ConfigureAwait(false);
                var text = await msg.Content.ReadAsStringAsync().ConfigureAwait(false);

                var error = JsonSerializer.Deserialize<ErrorMessage>(text, jsonOpsForDeserialize);
                if (error.Error != null)
                {
                    throw new Exception(error.Message);
                }

                internalID = JsonSerializer.Deserialize<UserInfo.UserList>(text, jsonOpsForDeserialize).Data?[0].Id;
            }
            catch (Exception e)
            {
                throw;
            }
            finally
            {
                if (req != null)
                {
                    req.Dispose();
                }
            }

            if (internalID == null || internalID == "")
            {
                throw new Exception("error: cannot take internalId");
            }
            tuat.TwitchInternalID = internalID;
        }

        private const int getFollowerCount = 100;
        private const int getSubscCount = 100;
        private const int getUserInfoCount = 100;
        private const int getClipsCount = 100;

        private readonly TwitchUserAndToken tuat;
        private readonly System.Text.Json.JsonSerializerOptions jsonOpsForDeserialize = new System.Text.Json.JsonSerializerOptions
        {
            Encoder = System.Text.Encodings.Web.JavaScriptEncoder.UnsafeRelaxedJsonEscaping,
            Converters = { new JsonStringEnumConverter() },
        };
        private readonly System.Text.Json.JsonSerializerOptions jsonOpsForSerialize = new System.Text.Json.JsonSerializerOptions
        {
            Encoder = JavaScriptEncoder.Create(UnicodeRanges.All),
            Converters = { new JsonStringEnumConverter() },
        };


        #endregion
    }
}
