/*
 * Carries out the operations of one queue line: messages to the connected browser sources, HTTP
 * requests, Twitch chat and moderation calls, program launches, key presses, commands to streaming
 * and avatar clients, speech, and changes to this program's own rewards, triggers and stream
 * settings. DoOperation updates each operation's cool timer, then starts one background task per
 * operation that passes the combo check. Each task works on a deep copy of the operation and a
 * copy of the queue line's arguments. It may rewrite the number placeholder from a formula and
 * collect program output, then branches on the target type. Failures are reported through
 * OnOCError and are never thrown to the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using System.Timers;
using TE3BaseLibraries;
using TE3BaseLibraries.Enums;
using TE3BaseLibraries.Enums.Ope;

namespace TE3BaseLibraries.Butler
{
    public partial class Butler
    {

        /// <summary>
        /// Operationを実行する
        /// </summary>
        /// <param name="ql">キューの実体</param>
        /// <param name="to">オペレーション</param>
        private void DoOperation(QueueLine ql, List<TE3Operation> to)
        {
            // Runs each operation in the list. The cool timer is updated first and synchronously,
            // and only then is the operation started as a fire-and-forget task. Operations in the
            // same list therefore run concurrently, with no ordering between them once they are
            // launched. This method returns before any of them finishes.
            foreach (TE3Operation op in to)
            {
                // The cool timer is updated even for an operation that the combo check below then
                // skips, because the update happens before that check.
                if (!ql.IgnoreCoolTime)
                {
                    // The timer is keyed by the viewer's login ID. With no user data, or an empty
                    // login ID, null is passed instead.
                    if (ql.UserData != null && !string.IsNullOrEmpty(ql.UserData.LoginID))
                    {
                        // Each operation carries its own Te3CoolTimer, so every operation in the
                        // list has its timer updated separately with the same login ID. The update
                        // happens here, before any task starts, so the timer already reflects this
                        // run when DoOperation returns, even though no operation has done anything
                        // yet.
                        op.Te3CoolTimer.UpdateCoolTimer(ql.UserData.LoginID);
                    }
                    else
                    {
                        // Passing null rather than an empty string gives UpdateCoolTimer a single
                        // value for every queue line without a usable login ID. A missing UserData
                        // and an empty LoginID are therefore treated alike by the timer.
                        op.Te3CoolTimer.UpdateCoolTimer(null);
                    }
                }

                // Unless the queue line ignores combos, only operations whose ComboChecker is true
                // are run. The rest are skipped without any error being reported.
                if (ql.IgnoreCombo || op.ComboChecker)
                {
                    // The lambda captures the foreach variable op, and in C# each iteration has
                    // its own op, so every task deep-copies the operation it was started for, not
                    // the last one in the list. The returned task is discarded, so an exception
                    // escaping the lambda would reach no caller. That is why the whole body sits
                    // inside a try whose catch reports through OnOCError.
                    _ = Task.Run(async () =>
                    {
                      // This outer try catches whatever the per-branch handlers do not: formula
                      // errors, failures while collecting program output, and exceptions from
                      // branches that have no catch of their own. Those branches include
                      // TwitchVideo, TwitchChat, TwitchCommand, ExecFile, most OBS and SLOBS
                      // commands, the key sending cases and the speech commands. Whichever catch
                      // fires, the task ends and no later step of that operation runs.
                      try
                      {

                        // オブジェクトをコピーしないまま、複数回実行すると、1回目の数式処理までは正しく結果が得られるが、
                        // 同じオペレーションをもう一度実行してしまう処理が起きた場合、既に１回目で数式がインタープリットされているので
                        // 存在しない%number%が発生して２回目の数式処理が失敗していた^^
                        TE3Operation _op = DeepCopy.From(op);
                        // Each task gets its own copy of the arguments. The number replacement
                        // added below then stays local to this operation and does not leak into
                        // sibling operations that share ql.Args.
                        ArgTranslator at = ql.Args.Copy();
                        // An empty or missing formula leaves the number placeholder as it is.
                        string f = _op.GetOption(Ope.Strings.NumberFormula);
                        // string.Replace is case-sensitive, so only the exact text %number% is
                        // substituted. A formula written with %Number% keeps that text in the
                        // expression handed to Compute.
                        if (!string.IsNullOrEmpty(f))
                        {
                            // With no number in the arguments, the formula is not evaluated at
                            // all.
                            string s = at.GetReplacingData(TranslationTarget.Number);
                            // s is the current number replacement held in the copied arguments,
                            // for example "7", and it is pasted into the formula as text. A value
                            // of "-2" with the formula "%number%*2" becomes "-2*2", which
                            // evaluates to -4, so signs and decimal points are taken into the
                            // expression as written.
                            if (!string.IsNullOrEmpty(s))
                            {
                                // The formula is evaluated with DataTable.Compute after
                                // substitution. With a number of 7, "%number%*2+1" gives 15 and
                                // "%number%/2" gives 3.5, which becomes 3.
                                f = f.Replace("%number%", s);
                                // A new DataTable is created for each evaluation and used only for
                                // its Compute method, with an empty filter. The table itself has
                                // no columns or rows and is not shared with any other task.
                                DataTable dtb = new DataTable();

                                // A result that does not parse as a double leaves the original
                                // number in place. An exception from Compute ends this task
                                // and is reported through OnOCError.
                                if (double.TryParse(dtb.Compute(f, "").ToString(), out double dbl))
                                {
                                    // Math.Floor rounds toward negative infinity, so -3.5 becomes
                                    // -4 rather than -3.
                                    int num = (int)Math.Floor(dbl);
                                    // This replaces the number placeholder in the copied
                                    // arguments, so every later Translation and GetSerialized call
                                    // in this task sees the computed value.
                                    at.AddReplacingList(TranslationTarget.Number.ToString(), num.ToString());
                                }
                            }
                        }
                        // This runs after the number formula, so any computed number is already in
                        // at when GetSTDOUT receives it. Whatever GetSTDOUT adds stays in this
                        // task's copy and is not seen by the other operations of the same queue
                        // line.
                        if (_op.UsingExecSTDOUT)
                        {
                            // Awaited before the switch, so the program's output has been
                            // collected into the arguments before any branch translates its text.
                            await _op.GetSTDOUT(kitsune.ProOpeC, at).ConfigureAwait(false);
                        }
                        TargetType type = _op.TType;
                        // A target type that has no case here skips the whole switch. The task
                        // then ends after the copies, the formula and any program output, with no
                        // effect and no error report.
                        switch (type)
                        {
                            #region TETDのBrowserSource処理

                            // Overlay operations are not delayed here. Prop, which carries Delay,
                            // is forwarded to the browser sources together with the message.
                            case TargetType.MediaFile:
                                // A new operation is built instead of sending _op so that the
                                // serialized message holds only the options set below. Prop is
                                // assigned, not copied, so it is the same object as _op.Prop and
                                // carries Delay and the other properties of the deep copy to the
                                // browser sources.
                                try
                                {
                                    // ブラウザ変化待ちの人へ送る
                                    TE3Operation mfo = new TE3Operation
                                    {
                                        TType = _op.TType,
                                        Prop = _op.Prop
                                    };
                                    // Only the type, Prop and these two options are copied into
                                    // the new operation, so the broadcast carries no other options
                                    // of the source operation.
                                    const Ope.Strings orsMfp = Ope.Strings.MediaFilePath;
                                    const Ope.Strings orsMsm = Ope.Strings.MediaStyleMagic;
                                    // The media path is copied untranslated. Placeholders in it,
                                    // and in the style value below, are resolved when
                                    // GetSerialized(at) builds the message.
                                    mfo.SetOptionForce(
                                        orsMfp,
                                        _op.GetOption(orsMfp)
                                        );
                                    mfo.SetOptionForce(
                                        orsMsm,
                                        _op.GetOption(orsMsm)
                                        );

                                    // Sends the serialized operation to every connected browser
                                    // source, with placeholders translated from the copied
                                    // arguments.
                                    kitsune.TE3WSS.BroadCast(mfo.GetSerialized(at));
                                }
                                catch (Exception e)
                                {
                                    // Errors are reported with the QueueObserver code, the
                                    // exception's message and its stack trace. Because of the ?.
                                    // invocation, an error is dropped when there is no subscriber.
                                    // Either way the case ends normally at the break below, and
                                    // other operations are not affected.
                                    OnOCError?.Invoke(this, new OCErrorArg
                                    {
                                        Code = OCErrorCode.QueueObserver,
                                        Message = e.Message,
                                        StackTrace = e.StackTrace,
                                    });
                                }
                                break;
                            #endregion TETDのBrowserSource処理

                            #region TETDのBrowserSource処理（HTML）

                            // Same pattern as MediaFile, but with the HTML file path and its
                            // arguments.
                            case TargetType.HTML:
                                try
                                {
                                    // Built exactly like the media operation. The HTML file path
                                    // and its argument string are the only options it carries, and
                                    // both stay untranslated until serialization.
                                    TE3Operation tho = new TE3Operation
                                    {
                                        TType = _op.TType,
                                        Prop = _op.Prop
                                    };
                                    const Ope.Strings horsMfp = Ope.Strings.HTMLFilePath;
                                    // Although its name follows the media style constant's
                                    // pattern, horsMsm holds HTMLFileArgs, the argument string for
                                    // the HTML file.
                                    const Ope.Strings horsMsm = Ope.Strings.HTMLFileArgs;
                                    tho.SetOptionForce(
                                        horsMfp,
                                        _op.GetOption(horsMfp)
                                        );
                                    tho.SetOptionForce(
                                        horsMsm,
                                        _op.GetOption(horsMsm)
                                        );

                                    // UrlEncode is used here, unlike the other broadcasts, so that
                                    // substituted values stay valid inside the HTML file's URL
                                    // arguments.
                                    kitsune.TE3WSS.BroadCast(tho.GetSerialized(at, ArgTranslator.TranslationOptions.UrlEncode));
                                }
                                catch (Exception e)
                                {
                                    // Failures in GetSerialized or in the broadcast are reported
                                    // here, and the task then ends at the break below without
                                    // touching any other target.
                                    OnOCError?.Invoke(this, new OCErrorArg
                                    {
                                        Code = OCErrorCode.QueueObserver,
                                        Message = e.Message,
                                        StackTrace = e.StackTrace,
                                    });
                                }
                                break;
                            #endregion

                            #region テキスト処理
                            // 個ごとの条件によって文字列を作り直す
                            case TargetType.Text:
                                // Same pattern as MediaFile, carrying the text value and its
                                // style.
                                try
                                {
                                    // ブラウザ変化待ちの人へ送る
                                    TE3Operation txo = new TE3Operation
                                    {
                                        TType = _op.TType,
                                        Prop = _op.Prop
                                    };
                                    // The text value and the text style are copied as stored.
                                    // Placeholders in either are resolved during serialization
                                    // against this operation's copied arguments.
                                    const Ope.Strings orsTv = Ope.Strings.TextValue;
                                    const Ope.Strings orsTs = Ope.Strings.TextStyle;
                                    txo.SetOptionForce(
                                        orsTv,
                                        _op.GetOption(orsTv)
                                        );
                                    txo.SetOptionForce(
                                        orsTs,
                                        _op.GetOption(orsTs)
                                        );

                                    // Unlike the HTML case, GetSerialized is called without a
                                    // translation option, so substituted values go into the text
                                    // as they are, with no URL encoding.
                                    kitsune.TE3WSS.BroadCast(txo.GetSerialized(at));

                                }
                                catch (Exception e)
                                {
                                    OnOCError?.Invoke(this, new OCErrorArg
                                    {
                                        Code = OCErrorCode.QueueObserver,
                                        Message = e.Message,
                                        StackTrace = e.StackTrace,
                                    });
                                }
                                break;
                            #endregion

                            #region URL

                            case TargetType.URL:
                                // Both paths of this case share one catch. A method that does not
                                // parse, an invalid URI, a transport failure, a PNGTuberPlusTanu
                                // failure or a broadcast error each end the case with an OnOCError
                                // report and nothing else.
                                try
                                {
                                    // When internal execution is on, the request is made from this
                                    // process. Otherwise the URL is only forwarded to the browser
                                    // sources.
                                    if (_op.GetOption(Ope.Bools.URLInternalExec) == true)
                                    {
                                        // The method name is matched case-insensitively. An
                                        // unknown name is thrown here so that the catch below
                                        // reports it through OnOCError.
                                        if (!Enum.TryParse(_op.GetOption(Ope.Strings.URLMethod), true, out Ope.URLMethodType methodType))
                                        {
                                            // A missing or empty URLMethod also ends up here,
                                            // because Enum.TryParse returns false for a null or
                                            // empty string.
                                            throw new Exception("URL Method Parse Exception");
                                        }

                                        // Enum.TryParse also accepts a numeric string, so "1" is
                                        // read as the method with that underlying value. A number
                                        // that matches no named method reaches the default case
                                        // and does nothing.
                                        switch (methodType)
                                        {
                                            // GET waits the delay before translating the path and
                                            // arguments, so a delayed request is built and sent
                                            // only when the wait is over.
                                            case Ope.URLMethodType.GET:
                                                // Delay is in milliseconds. Only requests run from
                                                // this process wait here.
                                                if (_op.Prop.Delay > 0)
                                                {
                                                    await Task.Delay(TimeSpan.FromMilliseconds(Convert.ToDouble(_op.Prop.Delay))).ConfigureAwait(false);
                                                }
                                                // The path is translated without URL encoding and
                                                // the arguments with it. Placeholders in the path
                                                // are therefore inserted as they are, while values
                                                // in the query string are escaped.
                                                string gtp = at.Translation(_op.GetOption(Ope.Strings.URLPath));
                                                string gtGetArgs = at.Translation(_op.GetOption(Ope.Strings.URLArgs), ArgTranslator.TranslationOptions.UrlEncode);
                                                if (!string.IsNullOrEmpty(gtGetArgs))
                                                {
                                                    // Arguments may be written with or without a leading
                                                    // '?'. Both "a=1" and "?a=1" give path + "?a=1".
                                                    if (gtGetArgs[0] == '?')
                                                    {
                                                        gtp += gtGetArgs;
                                                    }
                                                    else
                                                    {
                                                        gtp += "?" + gtGetArgs;
                                                    }
                                                }
                                                // The combined text is handed to HttpRequestMessage
                                                // as the request URI. Text that cannot be parsed as
                                                // a URI makes the constructor throw, and the catch
                                                // below reports it.
                                                var reqg = new HttpRequestMessage(HttpMethod.Get, gtp);
                                                // The response is awaited but never inspected.
                                                // SendAsync does not throw on an HTTP error status,
                                                // so only transport failures reach the catch.
                                                var dCg = hClient.SendAsync(reqg).ConfigureAwait(false);
                                                await dCg;
                                                break;
                                            // POST mirrors GET for the delay and the path, but the
                                            // translated arguments become the request body instead
                                            // of being appended to the path.
                                            case Ope.URLMethodType.POST:
                                                if (_op.Prop.Delay > 0)
                                                {
                                                    await Task.Delay(TimeSpan.FromMilliseconds(Convert.ToDouble(_op.Prop.Delay))).ConfigureAwait(false);
                                                }
                                                string ptp = at.Translation(_op.GetOption(Ope.Strings.URLPath));
                                                // The arguments are URL-encoded because they are
                                                // sent as a form body.
                                                string ptPostArgs = at.Translation(_op.GetOption(Ope.Strings.URLArgs), ArgTranslator.TranslationOptions.UrlEncode);
                                                // The path is used exactly as translated, with no
                                                // '?' handling, because the arguments never join it
                                                // in this branch.
                                                var reqp = new HttpRequestMessage(HttpMethod.Post, ptp);
                                                // With empty arguments the POST is sent with no body
                                                // at all.
                                                if (!string.IsNullOrEmpty(ptPostArgs))
                                                {
                                                    // StringContent sends the translated argument text
                                                    // unchanged as the body, for example a=1&b=2. Its
                                                    // Content-Type is application/x-www-form-urlencoded
                                                    // with a UTF-8 charset.
                                                    reqp.Content = new StringContent(ptPostArgs, Encoding.UTF8, "application/x-www-form-urlencoded");
                                                }
                                                var dCp = hClient.SendAsync(reqp).ConfigureAwait(false);
                                                await dCp;
                                                break;
                                            // This talks to a local PNGTuber client on a fixed
                                            // host and port instead of sending an HTTP request.
                                            case Ope.URLMethodType.PNGTuberPlusTanu:
                                                // This method also waits the delay first, then sends
                                                // the translated arguments through a client instead
                                                // of an HTTP request. URLPath is not read in this
                                                // branch.
                                                if (_op.Prop.Delay > 0)
                                                {
                                                    await Task.Delay(TimeSpan.FromMilliseconds(Convert.ToDouble(_op.Prop.Delay))).ConfigureAwait(false);
                                                }
                                                // These arguments are translated without URL
                                                // encoding because they are sent raw, not as part of
                                                // a URL.
                                                string argText = at.Translation(_op.GetOption(Ope.Strings.URLArgs));
                                                // A new client object is created for every
                                                // operation, and nothing of it is kept after this
                                                // case.
                                                var pt = new PNGTuberPlusTanu.Client.PngTuberClient("127.0.0.1", 8766);
                                                // SendRaw is called without await and its result is
                                                // read at once, so the send has finished, one way or
                                                // the other, before the task moves on. The result
                                                // reports success through Ok and an explanation
                                                // through Message.
                                                var res = pt.SendRaw(argText);
                                                // A failed result is turned into an exception so
                                                // that the catch below reports it with the client's
                                                // message.
                                                if (!res.Ok)
                                                {
                                                    throw new Exception("PNGTuberPlusTanu: " + res.Message);
                                                }
                                                break;
                                            // Any other method value does nothing.
                                            default:
                                                // Any other parsed method value, including numeric
                                                // ones, sends nothing and reports nothing.
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        // ブラウザ変化待ちの人へ送る
                                        TE3Operation uro = new TE3Operation
                                        {
                                            TType = _op.TType,
                                            Prop = _op.Prop
                                        };
                                        // Only the URL path is forwarded. The method and arguments
                                        // are used only by the internal execution path above.
                                        const Ope.Strings orsUrl = Ope.Strings.URLPath;
                                        // Only the URL path is set, and nothing here checks that
                                        // it is non-empty. An empty path is forwarded like any
                                        // other.
                                        uro.SetOptionForce(
                                            orsUrl,
                                            _op.GetOption(orsUrl)
                                            );
                                        // No translation option is passed, so substituted values
                                        // in the forwarded URL are not URL-encoded, unlike the
                                        // arguments of the internal GET.
                                        kitsune.TE3WSS.BroadCast(uro.GetSerialized(at));
                                    }
                                }
                                catch (Exception e)
                                {
                                    OnOCError?.Invoke(this, new OCErrorArg
                                    {
                                        Code = OCErrorCode.QueueObserver,
                                        Message = e.Message,
                                        StackTrace = e.StackTrace,
                                    });
                                }
                                break;
                            #endregion URL

                            #region Twitch動画
                            // Twitch動画
                            case TargetType.TwitchVideo:
                                // A video type that does not parse does nothing. An exception
                                // from a clip lookup ends the task and is reported through
                                // OnOCError.
                                if (Enum.TryParse(_op.GetOption(Ope.Strings.TwitchVideoType), true, out Ope.TwitchVideoOperation twv))
                                {
                                    // Like the overlay cases, this case never waits for Prop.Delay
                                    // itself; Delay travels in Prop to the browser source. The
                                    // clip cases share one shape: translate the target ID, look up
                                    // a clip, and when one is found send its embed URL and its
                                    // duration. When asked for and available, a direct clip URL is
                                    // sent as well.
                                    switch (twv)
                                    {
                                        // A raw URL is forwarded unchanged, to be translated
                                        // during serialization.
                                        case Ope.TwitchVideoOperation.RawURL:
                                            // A raw URL needs no lookup, so the message is built
                                            // at once from the stored URL and the optional
                                            // duration. No direct clip URL is looked up.
                                            TE3Operation raw = new TE3Operation
                                            {
                                                TType = _op.TType,
                                                Prop = _op.Prop
                                            };
                                            const Ope.Strings orsRaw = Ope.Strings.TwitchVideoRawUrl;
                                            raw.SetOptionForce(
                                                orsRaw,
                                                _op.GetOption(orsRaw)
                                                );
                                            const Ope.Decimals ordRaw = Ope.Decimals.TwitchVideoDuration;
                                            // The duration is optional and is only set when one is
                                            // configured.
                                            decimal? ddRaw = _op.GetOption(ordRaw);
                                            // The nullable decimal tells an unset duration apart
                                            // from zero. A configured 0 is still forwarded, while
                                            // an unset one is left out.
                                            if (ddRaw != null)
                                            {
                                                raw.SetOption(ordRaw, ddRaw.Value);
                                            }

                                            kitsune.TE3WSS.BroadCast(raw.GetSerialized(at));
                                            break;
                                        // A live stream is identified only by the target ID. The
                                        // duration is added when it is configured.
                                        case Ope.TwitchVideoOperation.LiveStream:
                                            TE3Operation live = new TE3Operation
                                            {
                                                TType = _op.TType,
                                                Prop = _op.Prop
                                            };
                                            // The target ID is copied untranslated and resolved
                                            // during serialization. The clip cases below translate
                                            // it first, because they need the final ID for their
                                            // lookups.
                                            const Ope.Strings orsLive = Ope.Strings.TwitchVideoTargetID;
                                            live.SetOptionForce(
                                                orsLive,
                                                _op.GetOption(orsLive)
                                                );
                                            const Ope.Decimals ordLive = Ope.Decimals.TwitchVideoDuration;
                                            decimal? ddLive = _op.GetOption(ordLive);
                                            if (ddLive != null)
                                            {
                                                live.SetOption(ordLive, ddLive.Value);
                                            }

                                            kitsune.TE3WSS.BroadCast(live.GetSerialized(at));
                                            break;
                                        case Ope.TwitchVideoOperation.TopClip:
                                            // The translated ID goes straight into the lookup. No
                                            // emptiness check is made here, so an empty ID is
                                            // handed to GetClip like any other value.
                                            string ss = at.Translation(_op.GetOption(Ope.Strings.TwitchVideoTargetID));
                                            // A null result, meaning no clip, sends nothing.
                                            var cp = await tanuki.GetClip(ss).ConfigureAwait(false);

                                            if (cp != null)
                                            {
                                                // er starts with only the type and the shared Prop.
                                                // The direct URL, the embed URL and the duration are
                                                // added below in that order.
                                                TE3Operation er = new TE3Operation { TType = _op.TType, Prop = _op.Prop };
                                                // The direct clip URL is looked up only when the
                                                // option is on and officialCid is set. The embed URL
                                                // is always included as well, so there is something
                                                // to play when this lookup fails or returns empty.
                                                if (_op.GetOption(Ope.Bools.TwitchVideoTryRawClipURL) && !string.IsNullOrEmpty(officialCid))
                                                {
                                                    // The direct URL lookup is a second request and can
                                                    // only run after the clip is found, because it needs
                                                    // the clip's Id. officialCid is passed as its first
                                                    // argument.
                                                    var cu = await tanuki.GetClipRawURL(officialCid, cp.Id).ConfigureAwait(false);

                                                    if (!string.IsNullOrEmpty(cu))
                                                    {
                                                        // A null or empty direct URL leaves the option
                                                        // unset, so the browser source receives only the
                                                        // embed URL for this clip.
                                                        er.SetOptionForce(Ope.Strings.TwitchVideoRawClip, cu);
                                                    }
                                                }
                                                er.SetOptionForce(Ope.Strings.TwitchVideoRawUrl, cp.EmbedUrl);
                                                // The embed URL and duration come from the clip
                                                // record itself. Any TwitchVideoDuration set on the
                                                // operation is not read in the clip cases.
                                                er.SetOption(Ope.Decimals.TwitchVideoDuration, cp.Duration);

                                                kitsune.TE3WSS.BroadCast(er.GetSerialized(at));
                                            }
                                            break;
                                        case Ope.TwitchVideoOperation.GetClipWithinDays:
                                            // Same steps as TopClip, except that the lookup is
                                            // limited by the number of days worked out below.
                                            string se = at.Translation(_op.GetOption(Ope.Strings.TwitchVideoTargetID));
                                            decimal? wwd = _op.GetOption(Ope.Decimals.TwitchVideoOptionalNumber);
                                            // The optional number is a range in days and defaults
                                            // to 60 when unset. decimal.ToInt32 truncates toward
                                            // zero, so 7.9 becomes 7, and it throws
                                            // OverflowException outside the int range.
                                            int wid = wwd != null ? decimal.ToInt32(wwd.Value) : 60;
                                            // A set value is passed on even when it is 0 or
                                            // negative, and only an unset option falls back to 60.
                                            // A configured 7 searches with 7.
                                            var cd = await tanuki.GetClipWithinDays(se, wid).ConfigureAwait(false);

                                            if (cd != null)
                                            {
                                                TE3Operation er = new TE3Operation { TType = _op.TType, Prop = _op.Prop };
                                                if (_op.GetOption(Ope.Bools.TwitchVideoTryRawClipURL) && !string.IsNullOrEmpty(officialCid))
                                                {
                                                    var cu = await tanuki.GetClipRawURL(officialCid, cd.Id).ConfigureAwait(false);

                                                    if (!string.IsNullOrEmpty(cu))
                                                    {
                                                        er.SetOptionForce(Ope.Strings.TwitchVideoRawClip, cu);
                                                    }
                                                }
                                                er.SetOptionForce(Ope.Strings.TwitchVideoRawUrl, cd.EmbedUrl);
                                                er.SetOption(Ope.Decimals.TwitchVideoDuration, cd.Duration);

                                                kitsune.TE3WSS.BroadCast(er.GetSerialized(at));
                                            }
                                            break;
                                        case Ope.TwitchVideoOperation.NewestClip:
                                            // Same steps again, with GetNewestClip as the lookup
                                            // under the same day rule.
                                            string fs = at.Translation(_op.GetOption(Ope.Strings.TwitchVideoTargetID));
                                            decimal? iid = _op.GetOption(Ope.Decimals.TwitchVideoOptionalNumber);
                                            // Same rule as above: the number of days defaults to
                                            // 60 and is truncated to an int.
                                            int jtd = iid != null ? decimal.ToInt32(iid.Value) : 60;
                                            // The clip returned here is sent in the same form as
                                            // in the other clip cases: embed URL, duration and the
                                            // optional direct URL.
                                            var cc = await tanuki.GetNewestClip(fs, jtd).ConfigureAwait(false);

                                            if (cc != null)
                                            {
                                                TE3Operation er = new TE3Operation { TType = _op.TType, Prop = _op.Prop };
                                                if (_op.GetOption(Ope.Bools.TwitchVideoTryRawClipURL) && !string.IsNullOrEmpty(officialCid))
                                                {
                                                    var cu = await tanuki.GetClipRawURL(officialCid, cc.Id).ConfigureAwait(false);

                                                    if (!string.IsNullOrEmpty(cu))
                                                    {
                                                        er.SetOptionForce(Ope.Strings.TwitchVideoRawClip, cu);
                                                    }
                                                }
                                                er.SetOptionForce(Ope.Strings.TwitchVideoRawUrl, cc.EmbedUrl);
                                                er.SetOption(Ope.Decimals.TwitchVideoDuration, cc.Duration);

                                                kitsune.TE3WSS.BroadCast(er.GetSerialized(at));
                                            }
                                            break;
                                        case Ope.TwitchVideoOperation.RandomClip:
                                            // The random cases look up a list rather than a single
                                            // clip, and pick one entry from it before the message
                                            // is built.
                                            string bi = at.Translation(_op.GetOption(Ope.Strings.TwitchVideoTargetID));
                                            // A random one of the returned clips is picked. As the
                                            // name says, the list holds at most the top ten.
                                            var cq = await tanuki.GetRandomClipTop10(bi).ConfigureAwait(false);

                                            if (cq != null)
                                            {
                                                // MTRand.Next(Count) is used as a zero-based index
                                                // into the list.
                                                var cr = cq[MTRand.Next(cq.Count)];
                                                // From here on the picked clip cr is handled exactly
                                                // like the single clip of TopClip.
                                                TE3Operation er = new TE3Operation { TType = _op.TType, Prop = _op.Prop };
                                                if (_op.GetOption(Ope.Bools.TwitchVideoTryRawClipURL) && !string.IsNullOrEmpty(officialCid))
                                                {
                                                    var cu = await tanuki.GetClipRawURL(officialCid, cr.Id).ConfigureAwait(false);

                                                    if (!string.IsNullOrEmpty(cu))
                                                    {
                                                        er.SetOptionForce(Ope.Strings.TwitchVideoRawClip, cu);
                                                    }
                                                }
                                                er.SetOptionForce(Ope.Strings.TwitchVideoRawUrl, cr.EmbedUrl);
                                                er.SetOption(Ope.Decimals.TwitchVideoDuration, cr.Duration);

                                                kitsune.TE3WSS.BroadCast(er.GetSerialized(at));
                                            }
                                            break;
                                        case Ope.TwitchVideoOperation.TopFeaturedClip:
                                            string cl = at.Translation(_op.GetOption(Ope.Strings.TwitchVideoTargetID));
                                            // Featured clips are looked up without a day count;
                                            // only the translated target ID is passed.
                                            var cq2 = await tanuki.GetFeaturedClip(cl).ConfigureAwait(false);

                                            if (cq2 != null)
                                            {
                                                TE3Operation er = new TE3Operation { TType = _op.TType, Prop = _op.Prop };
                                                if (_op.GetOption(Ope.Bools.TwitchVideoTryRawClipURL) && !string.IsNullOrEmpty(officialCid))
                                                {
                                                    var cu = await tanuki.GetClipRawURL(officialCid, cq2.Id).ConfigureAwait(false);

                                                    if (!string.IsNullOrEmpty(cu))
                                                    {
                                                        er.SetOptionForce(Ope.Strings.TwitchVideoRawClip, cu);
                                                    }
                                                }
                                                er.SetOptionForce(Ope.Strings.TwitchVideoRawUrl, cq2.EmbedUrl);
                                                er.SetOption(Ope.Decimals.TwitchVideoDuration, cq2.Duration);

                                                kitsune.TE3WSS.BroadCast(er.GetSerialized(at));
                                            }
                                            break;
                                        case Ope.TwitchVideoOperation.NewestFeaturedClip:
                                            string cn = at.Translation(_op.GetOption(Ope.Strings.TwitchVideoTargetID));
                                            decimal? vvd = _op.GetOption(Ope.Decimals.TwitchVideoOptionalNumber);
                                            // Same rule as above: the number of days defaults to
                                            // 60 and is truncated to an int.
                                            int vid = vvd != null ? decimal.ToInt32(vvd.Value) : 60;
                                            // As in NewestClip, a set day count is passed through
                                            // as it is, and an unset one becomes 60.
                                            var cx = await tanuki.GetNewestFeaturedClip(cn, vid).ConfigureAwait(false);

                                            if (cx != null)
                                            {
                                                TE3Operation er = new TE3Operation { TType = _op.TType, Prop = _op.Prop };
                                                if (_op.GetOption(Ope.Bools.TwitchVideoTryRawClipURL) && !string.IsNullOrEmpty(officialCid))
                                                {
                                                    var cu = await tanuki.GetClipRawURL(officialCid, cx.Id).ConfigureAwait(false);

                                                    if (!string.IsNullOrEmpty(cu))
                                                    {
                                                        er.SetOptionForce(Ope.Strings.TwitchVideoRawClip, cu);
                                                    }
                                                }
                                                er.SetOptionForce(Ope.Strings.TwitchVideoRawUrl, cx.EmbedUrl);
                                                er.SetOption(Ope.Decimals.TwitchVideoDuration, cx.Duration);

                                                kitsune.TE3WSS.BroadCast(er.GetSerialized(at));
                                            }
                                            break;
                                        case Ope.TwitchVideoOperation.RandomFeaturedClip:
                                            string cv = at.Translation(_op.GetOption(Ope.Strings.TwitchVideoTargetID));
                                            var cy = await tanuki.GetRandomFeaturedClipTop10(cv).ConfigureAwait(false);

                                            if (cy != null)
                                            {
                                                // The pick uses the same MTRand index rule as
                                                // RandomClip, applied to the featured list.
                                                var cz = cy[MTRand.Next(cy.Count)];
                                                TE3Operation er = new TE3Operation { TType = _op.TType, Prop = _op.Prop };
                                                if (_op.GetOption(Ope.Bools.TwitchVideoTryRawClipURL) && !string.IsNullOrEmpty(officialCid))
                                                {
                                                    var cu = await tanuki.GetClipRawURL(officialCid, cz.Id).ConfigureAwait(false);

                                                    if (!string.IsNullOrEmpty(cu))
                                                    {
                                                        er.SetOptionForce(Ope.Strings.TwitchVideoRawClip, cu);
                                                    }
                                                }
                                                er.SetOptionForce(Ope.Strings.TwitchVideoRawUrl, cz.EmbedUrl);
                                                er.SetOption(Ope.Decimals.TwitchVideoDuration, cz.Duration);

                                                kitsune.TE3WSS.BroadCast(er.GetSerialized(at));
                                            }
                                            break;
                                        // Any other parsed video type sends nothing and reports
                                        // nothing.
                                        default:
                                            break;

                                    }

                                }
                                // A video type that does not parse also reaches this break, and no
                                // message is sent.
                                break;
                            #endregion Twitch動画

                            #region Twitchメッセージ
                            // Twitchメッセージ
                            case TargetType.TwitchChat:
                                // Chat messages wait out the delay here, because nothing is
                                // forwarded that could delay them later.
                                if (_op.Prop.Delay > 0)
                                {
                                    await Task.Delay(TimeSpan.FromMilliseconds(Convert.ToDouble(_op.Prop.Delay))).ConfigureAwait(false);
                                }
                                // The sub account is used only when the option is set. Otherwise
                                // the message is sent from the main account.
                                if (_op.GetOption(Ope.Bools.UsingSubAccount))
                                {
                                    // The message option is translated just before sending, after
                                    // the delay. SayAtSub and SayAtMain are not awaited and their
                                    // results are not read, so the case ends as soon as the call
                                    // returns.
                                    tanuki.SayAtSub(at.Translation(_op.GetOption(Ope.Strings.ChatMessage)));
                                }
                                else
                                {
                                    tanuki.SayAtMain(at.Translation(_op.GetOption(Ope.Strings.ChatMessage)));
                                }
                                break;
                            #endregion Twitchメッセージ

                            #region TwitchIRCコマンド
                            // Twitch（IRC）コマンド
                            case TargetType.TwitchCommand:
                                // The delay is applied only after the command type parses. An
                                // unknown command neither waits nor runs.
                                if (Enum.TryParse(_op.GetOption(Ope.Strings.TwitchCommandType), true, out Ope.TwitchCommands twc))
                                {
                                    if (_op.Prop.Delay > 0)
                                    {
                                        await Task.Delay(TimeSpan.FromMilliseconds(Convert.ToDouble(_op.Prop.Delay))).ConfigureAwait(false);
                                    }
                                    // After a successful parse the delay has already been waited.
                                    // A parsed command with no case below therefore waits and then
                                    // does nothing.
                                    switch (twc)
                                    {
                                        case Ope.TwitchCommands.Announce:
                                            // The announcement is sent only if the color name
                                            // parses. Otherwise nothing is posted.
                                            if (Enum.TryParse(_op.GetOption(Ope.Strings.TwitchAnnounceColor), true, out ZennoFen.TwitchAPIs.Announce.Color co))
                                            {
                                                // The message is translated, but the announcement
                                                // only goes out when the color parses. An unknown
                                                // color still costs the full delay before the
                                                // announcement is skipped.
                                                await tanuki.Announce(at.Translation(_op.GetOption(Ope.Strings.TwitchCommandMessage)), co).ConfigureAwait(false);
                                            }
                                            break;
                                        case Ope.TwitchCommands.Wisper:
                                            // The first translated value is the recipient's ID and
                                            // the second is the message. Both are resolved from
                                            // the same copied arguments.
                                            await tanuki.Wisper(
                                                at.Translation(_op.GetOption(Ope.Strings.TwitchCommandTargetID)),
                                                at.Translation(_op.GetOption(Ope.Strings.TwitchCommandMessage))
                                                ).ConfigureAwait(false);
                                            break;
                                        case Ope.TwitchCommands.AddMod:
                                            // The target ID is translated, so it can be a
                                            // placeholder filled from this queue line's arguments
                                            // rather than a fixed name.
                                            await tanuki.AddMod(
                                                at.Translation(_op.GetOption(Ope.Strings.TwitchCommandTargetID))
                                                ).ConfigureAwait(false);
                                            break;
                                        // UnMod, Vip and UnVip follow the same shape as AddMod.
                                        // Each passes one translated target ID to the matching
                                        // tanuki call and awaits it before the case ends.
                                        case Ope.TwitchCommands.UnMod:
                                            await tanuki.RemoveMod(
                                                at.Translation(_op.GetOption(Ope.Strings.TwitchCommandTargetID))
                                                ).ConfigureAwait(false);
                                            break;
                                        case Ope.TwitchCommands.Vip:
                                            await tanuki.AddVip(
                                                at.Translation(_op.GetOption(Ope.Strings.TwitchCommandTargetID))
                                                ).ConfigureAwait(false);
                                            break;
                                        case Ope.TwitchCommands.UnVip:
                                            await tanuki.RemoveVIP(
                                                at.Translation(_op.GetOption(Ope.Strings.TwitchCommandTargetID))
                                                ).ConfigureAwait(false);
                                            break;
                                        case Ope.TwitchCommands.Timeout:
                                            // The timeout length comes from the optional number
                                            // and is required here. .Value throws when it is
                                            // unset, and the cast truncates any fraction.
                                            await tanuki.TimeoutUser(
                                                at.Translation(_op.GetOption(Ope.Strings.TwitchCommandTargetID)),
                                                (int)_op.GetOption(Ope.Decimals.TwitchCommandOptionalNumber).Value
                                                ).ConfigureAwait(false);
                                            break;
                                        case Ope.TwitchCommands.Ban:
                                            // A ban takes only the target. The optional number
                                            // used by Timeout is not read here.
                                            await tanuki.BanUser(
                                                at.Translation(_op.GetOption(Ope.Strings.TwitchCommandTargetID))
                                                ).ConfigureAwait(false);
                                            break;
                                        // Lifting a timeout and lifting a ban use the same call.
                                        case Ope.TwitchCommands.UnTimeout:
                                        case Ope.TwitchCommands.UnBan:
                                            await tanuki.UnBanUser(
                                                at.Translation(_op.GetOption(Ope.Strings.TwitchCommandTargetID))
                                                ).ConfigureAwait(false);
                                            break;
                                        case Ope.TwitchCommands.ShoutOut:
                                            // The shoutout target is translated like the
                                            // moderation targets above.
                                            await tanuki.ShoutOut(
                                                 at.Translation(_op.GetOption(Ope.Strings.TwitchCommandTargetID))
                                                ).ConfigureAwait(false);
                                            break;
                                        case Ope.TwitchCommands.StartAd:
                                            // The optional number is required here too. It is
                                            // clamped to the range 15 to 180, so 10 becomes 15 and
                                            // 200 becomes 180.
                                            int aid = (int)_op.GetOption(Ope.Decimals.TwitchCommandOptionalNumber).Value;
                                            if (aid < 15)
                                            {
                                                aid = 15;
                                            }
                                            if (aid > 180)
                                            {
                                                aid = 180;
                                            }
                                            // Only the clamped length is passed; no target is
                                            // involved in starting an ad.
                                            await tanuki.StartAd(aid).ConfigureAwait(false);
                                            break;
                                        case Ope.TwitchCommands.CreateMarker:
                                            // The translated message becomes the marker text. An
                                            // empty message is still passed on, with no check.
                                            string ctx = at.Translation(_op.GetOption(Ope.Strings.TwitchCommandMessage));
                                            await tanuki.CreateMarker(ctx).ConfigureAwait(false);
                                            break;
                                        case Ope.TwitchCommands.CPRedemptionCancel:
                                            string col = at.Translation(_op.GetOption(Ope.Strings.TwitchCommandTargetID));
                                            // When set, the target option is matched as a user
                                            // login ID. Otherwise it is passed on for
                                            // UpdateRedemptionStatus to match directly.
                                            bool sbld = _op.GetOption(Ope.Bools.TwitchCommandTargetOptionSearchByUserLoginId);
                                            // The option is translated as well, so, like the
                                            // target ID, it can be taken from the queue line's
                                            // arguments.
                                            string opt = at.Translation(_op.GetOption(Ope.Strings.TwitchCommandTargetOption));
                                            if (sbld)
                                            {
                                                await tanuki.UpdateRedemptionStatusByUserLoginId(col, opt, ZennoFen.TwitchAPIs.CustomRewardRedemption.StatusList.CANCELED).ConfigureAwait(false);
                                            }
                                            else
                                            {
                                                await tanuki.UpdateRedemptionStatus(col, opt, ZennoFen.TwitchAPIs.CustomRewardRedemption.StatusList.CANCELED).ConfigureAwait(false);
                                            }
                                            break;
                                        case Ope.TwitchCommands.CPRedemptionFulfill:
                                            string cof = at.Translation(_op.GetOption(Ope.Strings.TwitchCommandTargetID));
                                            // Fulfilling reads the same three inputs as cancelling
                                            // and differs only in the FULFILLED status it sends.
                                            bool sbld3 = _op.GetOption(Ope.Bools.TwitchCommandTargetOptionSearchByUserLoginId);
                                            string opt3 = at.Translation(_op.GetOption(Ope.Strings.TwitchCommandTargetOption));
                                            if (sbld3)
                                            {
                                                await tanuki.UpdateRedemptionStatusByUserLoginId(cof, opt3, ZennoFen.TwitchAPIs.CustomRewardRedemption.StatusList.FULFILLED).ConfigureAwait(false);
                                            }
                                            else
                                            {
                                                await tanuki.UpdateRedemptionStatus(cof, opt3, ZennoFen.TwitchAPIs.CustomRewardRedemption.StatusList.FULFILLED).ConfigureAwait(false);
                                            }
                                            break;
                                        case Ope.TwitchCommands.CPRedemptionCancelAll:
                                            // Marks every pending redemption of the target reward
                                            // at once.
                                            string aco = at.Translation(_op.GetOption(Ope.Strings.TwitchCommandTargetID));
                                            await tanuki.UpdateRedemptionStatusAll(aco, ZennoFen.TwitchAPIs.CustomRewardRedemption.StatusList.CANCELED).ConfigureAwait(false);
                                            break;
                                        case Ope.TwitchCommands.CPRedemptionFulfillAll:
                                            string aof = at.Translation(_op.GetOption(Ope.Strings.TwitchCommandTargetID));
                                            // Same as CancelAll, but with the FULFILLED status.
                                            await tanuki.UpdateRedemptionStatusAll(aof, ZennoFen.TwitchAPIs.CustomRewardRedemption.StatusList.FULFILLED).ConfigureAwait(false);
                                            break;
                                        case Ope.TwitchCommands.StartRaid:
                                            // The raid target is translated. CancelRaid below
                                            // takes no argument at all.
                                            await tanuki.RaidStart(
                                                 at.Translation(_op.GetOption(Ope.Strings.TwitchCommandTargetID))
                                                ).ConfigureAwait(false);
                                            break;
                                        case Ope.TwitchCommands.CancelRaid:
                                            await tanuki.RaidCancel().ConfigureAwait(false);
                                            break;
                                        // Choices are given as one comma-separated string.
                                        // "Yes,No" becomes two choices, and "Yes, No" keeps the
                                        // leading space in " No". The duration defaults to 60 when
                                        // unset.
                                        case Ope.TwitchCommands.CreatePoll:
                                            // An empty message still gives one choice, because
                                            // splitting an empty string yields a single empty
                                            // element. A set duration is passed as a decimal,
                                            // without truncation.
                                            await tanuki.CreatePoll(
                                                at.Translation(_op.GetOption(Ope.Strings.TwitchCommandTargetID)),
                                                at.Translation(_op.GetOption(Ope.Strings.TwitchCommandMessage)).Split(','),
                                                false,
                                                0,
                                                _op.GetOption(Ope.Decimals.TwitchCommandOptionalNumber).GetValueOrDefault(60))
                                                .ConfigureAwait(false);
                                            break;
                                        case Ope.TwitchCommands.FinishPoll:
                                            await tanuki.TerminateLatestPoll().ConfigureAwait(false);
                                            break;
                                        // Outcomes are split on commas the same way as poll
                                        // choices. The duration defaults to 60.
                                        case Ope.TwitchCommands.CreatePrediction:
                                            // For example, a message of "Win,Lose" gives the
                                            // outcomes "Win" and "Lose".
                                            await tanuki.CreatePrediction(
                                                at.Translation(_op.GetOption(Ope.Strings.TwitchCommandTargetID)),
                                                at.Translation(_op.GetOption(Ope.Strings.TwitchCommandMessage)).Split(',')
                                                ,
                                                _op.GetOption(Ope.Decimals.TwitchCommandOptionalNumber).GetValueOrDefault(60))
                                                .ConfigureAwait(false);
                                            break;
                                        case Ope.TwitchCommands.CancelPrediction:
                                            await tanuki.CancelLatestPrediction().ConfigureAwait(false);
                                            break;
                                        case Ope.TwitchCommands.FinishPrediction:
                                            // The message names the outcome that resolves the
                                            // latest prediction.
                                            await tanuki.ResolveLatestPrediction(
                                                at.Translation(_op.GetOption(Ope.Strings.TwitchCommandMessage))
                                                ).ConfigureAwait(false);
                                            break;
                                    }
                                }
                                // A command type that does not parse also ends here, with no delay
                                // and no report.
                                break;
                            #endregion TwitchIRCコマンド

                            #region 外部呼び出し

                            // 外部呼び出し
                            case TargetType.ExecFile:
                                // The delay comes first, so the file check and the argument
                                // handling below happen only after the wait.
                                if (_op.Prop.Delay > 0)
                                {
                                    await Task.Delay(TimeSpan.FromMilliseconds(Convert.ToDouble(_op.Prop.Delay))).ConfigureAwait(false);
                                }
                                // Only the path and the arguments are translated. A path that does
                                // not exist is skipped without any report.
                                string eff = at.Translation(_op.GetOption(Ope.Strings.ExecFilePath));
                                // The raw value is read before translation because the translation
                                // is applied per element further down.
                                string argpre = _op.GetOption(Ope.Strings.ExecArg);
                                // File.Exists returns false for a directory and for an invalid
                                // path, so only an existing file starts a program.
                                if (File.Exists(eff))
                                {
                                    // 公開不能の引数を渡す場合は、引数の入力は配列の体でする。
                                    // そしてエスケープはこちらで行うので（exe側でbase64モードの指定が必要）、引数のExecを使い回せるように
                                    // あらかじめ引数をエスケープしておく。
                                    if (argpre != "")
                                    {
                                        // Arguments are stored as a JSON string array. A value
                                        // that does not deserialize, such as a plain legacy
                                        // string, becomes an empty list, so the program is then
                                        // started with no arguments.
                                        List<string> argss;
                                        // A null ExecArg also takes this branch, since null
                                        // differs from "". The deserializer rejects null input,
                                        // the catch turns that into an empty list, and the join
                                        // then gives an empty argument string.
                                        try
                                        {
                                            // 以前のデータは単なるstring型なので、Catchはそれに対応できるように
                                            argss = JsonSerializer.Deserialize<List<string>>(argpre, jsDeOpt);
                                        }
                                        catch
                                        {
                                            argss = new List<string>();
                                        }
                                        // Each element is translated, encoded with S64Encode and
                                        // wrapped in double quotes, and the results are joined
                                        // with spaces. ["a","b"] becomes two quoted encoded tokens
                                        // separated by one space. The receiving program has to
                                        // decode them.
                                        argpre = string.Join(" ",
                                            argss.Select(
                                                x => "\"" +
                                                kitsune.ProOpeC.S64Encode(at.Translation(x))
                                                + "\"")
                                            );
                                    }
                                    // Started only after the delay above. Whether this waits for
                                    // the program to exit depends on ExecuteProgramSimple.
                                    await kitsune.ProOpeC.ExecuteProgramSimple(eff, argpre).ConfigureAwait(false);
                                }
                                break;

                            #endregion 外部呼び出し

                            #region OBSコマンド

                            case TargetType.OBSOperation:
                                // A command type that does not parse skips both the delay and the
                                // connection check.
                                if (Enum.TryParse(_op.GetOption(Ope.Strings.OBSCommandType), true, out Ope.OBSOperation obsop))
                                {
                                    // The delay comes before the connection check, so a command
                                    // for an OBS that is not connected still waits and is then
                                    // dropped silently.
                                    if (_op.Prop.Delay > 0)
                                    {
                                        await Task.Delay(TimeSpan.FromMilliseconds(Convert.ToDouble(_op.Prop.Delay))).ConfigureAwait(false);
                                    }
                                    // Identified is read once, after the delay. It is not read
                                    // again between the calls that a single command makes, such as
                                    // the two scene switches of SwitchSceneAndBack.
                                    if (kitsune.OBSWS5C.Identified)
                                    {
                                        switch (obsop)
                                        {
                                            case Ope.OBSOperation.SetSceneActive:
                                                // The test ars != null && ars != "" is
                                                // string.IsNullOrEmpty written out, so an empty
                                                // translated target sends nothing.
                                                string ars = at.Translation(_op.GetOption(Ope.Strings.OBSCommandTarget));
                                                // An empty target means the command is not sent.
                                                if (ars != null && ars != "")
                                                {
                                                    await kitsune.OBSWS5C.SetSceneActive(ars).ConfigureAwait(false);
                                                }
                                                break;
                                            case Ope.OBSOperation.SetSceneItemEnabled:
                                                string ari = at.Translation(_op.GetOption(Ope.Strings.OBSCommandTarget));
                                                if (ari != null && ari != "")
                                                {
                                                    await kitsune.OBSWS5C.SetSceneItemEnabled(ari).ConfigureAwait(false);
                                                }
                                                break;
                                            // Enable, disable and toggle each call their own
                                            // client method rather than passing a flag, and all
                                            // three require a non-empty target.
                                            case Ope.OBSOperation.SetSceneItemDisabled:
                                                string ard = at.Translation(_op.GetOption(Ope.Strings.OBSCommandTarget));
                                                if (ard != null && ard != "")
                                                {
                                                    await kitsune.OBSWS5C.SetSceneItemDisabled(ard).ConfigureAwait(false);
                                                }
                                                break;
                                            case Ope.OBSOperation.ToggleSceneItemEnabled:
                                                string art = at.Translation(_op.GetOption(Ope.Strings.OBSCommandTarget));
                                                if (art != null && art != "")
                                                {
                                                    await kitsune.OBSWS5C.ToggleSceneItemEnabled(art).ConfigureAwait(false);
                                                }
                                                break;
                                            // The three mute commands follow the same target rule
                                            // as the scene item commands.
                                            case Ope.OBSOperation.SetInputMute:
                                                string aim = at.Translation(_op.GetOption(Ope.Strings.OBSCommandTarget));
                                                if (aim != null && aim != "")
                                                {
                                                    await kitsune.OBSWS5C.SetInputMute(aim).ConfigureAwait(false);
                                                }
                                                break;
                                            case Ope.OBSOperation.SetInputUnmute:
                                                string aum = at.Translation(_op.GetOption(Ope.Strings.OBSCommandTarget));
                                                if (aum != null && aum != "")
                                                {
                                                    await kitsune.OBSWS5C.SetInputUnmute(aum).ConfigureAwait(false);
                                                }
                                                break;
                                            case Ope.OBSOperation.ToggleInputMute:
                                                string atm = at.Translation(_op.GetOption(Ope.Strings.OBSCommandTarget));
                                                if (atm != null && atm != "")
                                                {
                                                    await kitsune.OBSWS5C.ToggleInputMute(atm).ConfigureAwait(false);
                                                }
                                                break;
                                            case Ope.OBSOperation.SetFilterEnabled:
                                                string afs1 = at.Translation(_op.GetOption(Ope.Strings.OBSCommandTarget));
                                                // For example, target "Camera" with option "Blur"
                                                // enables the filter named Blur on the source named
                                                // Camera.
                                                string afs2 = at.Translation(_op.GetOption(Ope.Strings.OBSCommandOption));
                                                // Filter commands need both a source name (the
                                                // target) and a filter name (the option).
                                                if (!string.IsNullOrEmpty(afs1) && !string.IsNullOrEmpty(afs2))
                                                {
                                                    await kitsune.OBSWS5C.SetFilterEnabled(afs1, afs2).ConfigureAwait(false);
                                                }
                                                break;
                                            case Ope.OBSOperation.SetFilterDisabled:
                                                string afd1 = at.Translation(_op.GetOption(Ope.Strings.OBSCommandTarget));
                                                string afd2 = at.Translation(_op.GetOption(Ope.Strings.OBSCommandOption));
                                                if (!string.IsNullOrEmpty(afd1) && !string.IsNullOrEmpty(afd2))
                                                {
                                                    await kitsune.OBSWS5C.SetFilterDisabled(afd1, afd2).ConfigureAwait(false);
                                                }
                                                break;
                                            case Ope.OBSOperation.ToggleFilterEnabled:
                                                string atf1 = at.Translation(_op.GetOption(Ope.Strings.OBSCommandTarget));
                                                string atf2 = at.Translation(_op.GetOption(Ope.Strings.OBSCommandOption));
                                                if (!string.IsNullOrEmpty(atf1) && !string.IsNullOrEmpty(atf2))
                                                {
                                                    await kitsune.OBSWS5C.ToggleFilterEnabled(atf1, atf2).ConfigureAwait(false);
                                                }
                                                break;
                                            case Ope.OBSOperation.SendHotKeySequence:
                                                // Hotkey names are used as stored, without
                                                // placeholder translation.
                                                string ahk = _op.GetOption(Ope.Strings.OBSHotKey);
                                                string ahkm = _op.GetOption(Ope.Strings.OBSHotKeyModifier);
                                                // Only the key is required. The modifier is passed
                                                // on as read, even when it is null or empty.
                                                if (ahk != null && ahk != "")
                                                {
                                                    // Writes the key and the modifier, joined by a
                                                    // slash, to the console output before sending. A
                                                    // null modifier prints as nothing after the slash.
                                                    Console.WriteLine(ahk + "/" + ahkm);
                                                    await kitsune.OBSWS5C.SendHotKeySequence(ahk, ahkm).ConfigureAwait(false);
                                                }
                                                break;
                                            case Ope.OBSOperation.GetSourceScreenshot:
                                                // Unlike SaveSourceScreenshot, the captured image is
                                                // sent on to the browser sources instead of being
                                                // written to a file.
                                                var aes = at.Translation(_op.GetOption(Ope.Strings.OBSCommandTarget));
                                                // The screenshot size defaults to 100 by 100 when
                                                // unset.
                                                var aew = _op.GetOption(Ope.Decimals.OBSScreenShotWidth).GetValueOrDefault(100);
                                                // Width and height stay decimals. A configured 320
                                                // by 180 replaces the default of 100 by 100.
                                                var aeh = _op.GetOption(Ope.Decimals.OBSScreenShotHeight).GetValueOrDefault(100);
                                                if (!string.IsNullOrEmpty(aes))
                                                {
                                                    try
                                                    {
                                                        // The captured image is forwarded to the browser
                                                        // sources as a Polaroid operation, not as an OBS
                                                        // operation.
                                                        TE3Operation ssop = new TE3Operation
                                                        {
                                                            TType = TargetType.Polaroid,
                                                            Prop = _op.Prop
                                                        };
                                                        // ssop shares the Prop object with _op, so this also
                                                        // sets _op.Prop.Delay to 0. The delay has already
                                                        // been waited out above.
                                                        ssop.Prop.Delay = 0; // 二重のディレイは防ぐ
                                                        // Colors are read as strings, without translation,
                                                        // and fall back to their defaults below only when
                                                        // null or empty. A set color is passed on unchanged.
                                                        string osbc = _op.GetOption(Ope.Strings.OBSScreenShotBorderColor);
                                                        string osdc = _op.GetOption(Ope.Strings.OBSScreenShotShadowColor);
                                                        ssop.SetOption(Ope.Decimals.OBSScreenShotTrimmingStartX, _op.GetOption(Ope.Decimals.OBSScreenShotTrimmingStartX).GetValueOrDefault());
                                                        ssop.SetOption(Ope.Decimals.OBSScreenShotTrimmingStartY, _op.GetOption(Ope.Decimals.OBSScreenShotTrimmingStartY).GetValueOrDefault());
                                                        ssop.SetOption(Ope.Decimals.OBSScreenShotTrimmingWidth, _op.GetOption(Ope.Decimals.OBSScreenShotTrimmingWidth).GetValueOrDefault());
                                                        ssop.SetOption(Ope.Decimals.OBSScreenShotTrimmingHeight, _op.GetOption(Ope.Decimals.OBSScreenShotTrimmingHeight).GetValueOrDefault());
                                                        // Frame defaults: border of 10 at the top, right and
                                                        // left and 40 at the bottom, border color #EEEEEE,
                                                        // shadow gap 5, shadow color #777777, lean -5 and
                                                        // sepia 60. The trimming values default to 0.
                                                        ssop.SetOption(Ope.Decimals.OBSScreenShotBorderTop, _op.GetOption(Ope.Decimals.OBSScreenShotBorderTop).GetValueOrDefault(10));
                                                        ssop.SetOption(Ope.Decimals.OBSScreenShotBorderRight, _op.GetOption(Ope.Decimals.OBSScreenShotBorderRight).GetValueOrDefault(10));
                                                        ssop.SetOption(Ope.Decimals.OBSScreenShotBorderBottom, _op.GetOption(Ope.Decimals.OBSScreenShotBorderBottom).GetValueOrDefault(40));
                                                        ssop.SetOption(Ope.Decimals.OBSScreenShotBorderLeft, _op.GetOption(Ope.Decimals.OBSScreenShotBorderLeft).GetValueOrDefault(10));
                                                        ssop.SetOptionForce(Ope.Strings.OBSScreenShotBorderColor, string.IsNullOrEmpty(osbc) ? "#EEEEEE" : osbc);
                                                        ssop.SetOption(Ope.Decimals.OBSScreenShotShadowGap, _op.GetOption(Ope.Decimals.OBSScreenShotShadowGap).GetValueOrDefault(5));
                                                        ssop.SetOptionForce(Ope.Strings.OBSScreenShotShadowColor, string.IsNullOrEmpty(osdc) ? "#777777" : osdc);
                                                        ssop.SetOption(Ope.Decimals.OBSScreenShotLean, _op.GetOption(Ope.Decimals.OBSScreenShotLean).GetValueOrDefault(-5));
                                                        ssop.SetOption(Ope.Decimals.OBSScreenShotSepiaIntensity, _op.GetOption(Ope.Decimals.OBSScreenShotSepiaIntensity).GetValueOrDefault(60));
                                                        // The callback runs when the image data arrives. Its
                                                        // own errors are reported inside it, and it returns
                                                        // true whether or not the broadcast succeeded.
                                                        await kitsune.OBSWS5C.GetOBSSourceScreenshot(aes, aew, aeh, imageData =>
                                                        {
                                                            // 送れたらblnで返してね
                                                            Console.WriteLine(imageData);
                                                            // This inner try keeps failures in building or
                                                            // sending the message inside the callback. The
                                                            // callback therefore still returns normally, and the
                                                            // outer catch only sees errors from the screenshot
                                                            // request itself.
                                                            try
                                                            {
                                                                // The image is attached only here, once it is
                                                                // available.
                                                                ssop.SetOptionForce(Ope.Strings.ImageRawData, imageData);
                                                                // ssop is captured by the callback, and the image
                                                                // option is set on it right before serializing. The
                                                                // broadcast therefore carries the frame options set
                                                                // above together with the image.
                                                                kitsune.TE3WSS.BroadCast(ssop.GetSerialized(at));
                                                            }
                                                            catch (Exception e)
                                                            {
                                                                OnOCError?.Invoke(this, new OCErrorArg
                                                                {
                                                                    Code = OCErrorCode.QueueObserver,
                                                                    Message = e.Message,
                                                                    StackTrace = e.StackTrace,
                                                                });
                                                            }

                                                            return true;
                                                        }
                                                        ).ConfigureAwait(false);
                                                    }
                                                    catch (Exception e)
                                                    {
                                                        OnOCError?.Invoke(this, new OCErrorArg
                                                        {
                                                            Code = OCErrorCode.QueueObserver,
                                                            Message = e.Message,
                                                            StackTrace = e.StackTrace,
                                                        });
                                                    }
                                                }
                                                break;
                                            case Ope.OBSOperation.SaveSourceScreenshot:
                                                // The target name is translated, and the same 100 by
                                                // 100 size default applies as for the broadcast
                                                // screenshot.
                                                var ass = at.Translation(_op.GetOption(Ope.Strings.OBSCommandTarget));
                                                var asw = _op.GetOption(Ope.Decimals.OBSScreenShotWidth).GetValueOrDefault(100);
                                                var ash = _op.GetOption(Ope.Decimals.OBSScreenShotHeight).GetValueOrDefault(100);
                                                if (!string.IsNullOrEmpty(ass))
                                                {
                                                    try
                                                    {
                                                        // The static file name is used only when its option
                                                        // is on and it translates to a non-empty value.
                                                        // Otherwise a timestamped name is generated.
                                                        string savleFileName = "";
                                                        if (_op.GetOption(Ope.Bools.OBSScreenShotUsingStaticFile))
                                                        {
                                                            // The static name is translated, so it can contain
                                                            // placeholders from the arguments. An empty result
                                                            // falls through to the generated name.
                                                            savleFileName = at.Translation(_op.GetOption(Ope.Strings.OBSScreenShotSaveFile));
                                                        }
                                                        if (string.IsNullOrEmpty(savleFileName))
                                                        {
                                                            // The name is the screenshot folder + "screenshot_"
                                                            // + yyyyMMdd_HHmmss + ".png". If that file exists,
                                                            // ".1", ".2" and so on are inserted before ".png"
                                                            // until an unused name is found.
                                                            savleFileName = root.saveScreenShotFolder + "screenshot_";
                                                            // The folder value is joined to the prefix directly,
                                                            // so it must end with a path separator for the file
                                                            // to land inside that folder. ti uses local time to
                                                            // the second, so two saves in the same second share
                                                            // it and are told apart only by the counter.
                                                            string ti = DateTime.Now.ToString("yyyyMMdd_HHmmss");
                                                            string exti = "";
                                                            int extl = 0;
                                                            while (File.Exists(savleFileName + ti + exti + ".png"))
                                                            {
                                                                // The prefix increment makes the first clash produce
                                                                // ".1", the next ".2", and so on.
                                                                exti = "." + (++extl).ToString();
                                                            }
                                                            savleFileName += ti + exti + ".png";
                                                        }
                                                        // A relative name is resolved against the process's
                                                        // current directory before it is handed to OBS.
                                                        savleFileName = Path.GetFullPath(savleFileName);
                                                        // Only a generated name is checked for an existing
                                                        // file; a static name is handed over as it is.
                                                        await kitsune.OBSWS5C.SaveOBSSourceScreenshot(
                                                            ass,
                                                            asw,
                                                            ash,
                                                            savleFileName,
                                                            null
                                                            ).ConfigureAwait(false);
                                                    }
                                                    catch (Exception e)
                                                    {
                                                        OnOCError?.Invoke(this, new OCErrorArg
                                                        {
                                                            Code = OCErrorCode.QueueObserver,
                                                            Message = e.Message,
                                                            StackTrace = e.StackTrace,
                                                        });
                                                    }
                                                }
                                                break;
                                            case Ope.OBSOperation.SwitchSceneAndBack:
                                                string asc1 = at.Translation(_op.GetOption(Ope.Strings.OBSCommandTarget));
                                                // The current scene is captured before switching so
                                                // that it can be restored. A null name becomes "".
                                                string asc2 = kitsune.OBSWS5C.CurrentSceneName ?? "";
                                                // The wait before switching back is in milliseconds
                                                // and defaults to 60000, which is 60 seconds.
                                                decimal timerd = _op.GetOption(Ope.Decimals.OBSSwitchBackTimer).GetValueOrDefault(60000);
                                                if (asc1 != null && asc1 != "")
                                                {
                                                    await kitsune.OBSWS5C.SetSceneActive(asc1).ConfigureAwait(false);
                                                }
                                                int timeri = 0;
                                                // The decimal is parsed through its string form. A
                                                // value with a fraction, such as 1500.5, fails to
                                                // parse and leaves the wait at 0.
                                                if (int.TryParse(timerd.ToString(), out int timerz))
                                                {
                                                    timeri = timerz;
                                                }
                                                // The task stays here for the whole wait, while the
                                                // other operations of the queue line carry on in
                                                // their own tasks. A wait of 0 switches back at
                                                // once.
                                                await Task.Delay(timeri).ConfigureAwait(false);
                                                // Switches back even when no target was given, in
                                                // which case the scene that was current is set again
                                                // after the wait.
                                                await kitsune.OBSWS5C.SetSceneActive(asc2).ConfigureAwait(false);

                                                break;
                                            case Ope.OBSOperation.SetTextValue:
                                                string atv1 = at.Translation(_op.GetOption(Ope.Strings.OBSCommandTarget));
                                                string atv2 = at.Translation(_op.GetOption(Ope.Strings.OBSCommandOption));
                                                // Only the target is required. An empty option sets
                                                // the text to empty.
                                                if (!string.IsNullOrEmpty(atv1))
                                                {
                                                    await kitsune.OBSWS5C.SetTextValue(atv1, atv2).ConfigureAwait(false);
                                                }
                                                break;
                                            case Ope.OBSOperation.SetInputMonitorNone:
                                                string asn = at.Translation(_op.GetOption(Ope.Strings.OBSCommandTarget));
                                                if (asn != null && asn != "")
                                                {
                                                    // Each of the three monitoring commands passes one
                                                    // fixed MonitorType value with the target name, and
                                                    // each requires that name to be non-empty.
                                                    await kitsune.OBSWS5C.SetInputMonitoringType(asn, BriroVia.OBSWS5.Request.Body.RequestData.MonitorType.NoMonitor).ConfigureAwait(false);
                                                }
                                                break;
                                            case Ope.OBSOperation.SetInputMonitorOnly:
                                                string aso = at.Translation(_op.GetOption(Ope.Strings.OBSCommandTarget));
                                                if (aso != null && aso != "")
                                                {
                                                    await kitsune.OBSWS5C.SetInputMonitoringType(aso, BriroVia.OBSWS5.Request.Body.RequestData.MonitorType.MonitorOnly).ConfigureAwait(false);
                                                }
                                                break;
                                            case Ope.OBSOperation.SetInputMonitorAndOutput:
                                                string asa = at.Translation(_op.GetOption(Ope.Strings.OBSCommandTarget));
                                                if (asa != null && asa != "")
                                                {
                                                    await kitsune.OBSWS5C.SetInputMonitoringType(asa, BriroVia.OBSWS5.Request.Body.RequestData.MonitorType.MonitorAndOutput).ConfigureAwait(false);
                                                }
                                                break;
                                            case Ope.OBSOperation.SetInputTrack1Enabled:
                                                string aef1 = at.Translation(_op.GetOption(Ope.Strings.OBSCommandTarget));
                                                if (aef1 != null && aef1 != "")
                                                {
                                                    // Track 1 is set through a bool: the Enabled command
                                                    // passes true and the Disabled command passes false.
                                                    await kitsune.OBSWS5C.SetInputAudioTrack1(aef1, true).ConfigureAwait(false);
                                                }
                                                break;
                                            case Ope.OBSOperation.SetInputTrack1Disabled:
                                                string aef0 = at.Translation(_op.GetOption(Ope.Strings.OBSCommandTarget));
                                                if (aef0 != null && aef0 != "")
                                                {
                                                    await kitsune.OBSWS5C.SetInputAudioTrack1(aef0, false).ConfigureAwait(false);
                                                }
                                                break;
                                            case Ope.OBSOperation.ToggleInputTrack1Enabled:
                                                string aet = at.Translation(_op.GetOption(Ope.Strings.OBSCommandTarget));
                                                if (aet != null && aet != "")
                                                {
                                                    await kitsune.OBSWS5C.ToggleInputAudioTrack1(aet).ConfigureAwait(false);
                                                }
                                                break;
                                            case Ope.OBSOperation.StartStream:
                                                // The stream commands take no target and are sent
                                                // whenever the client is identified.
                                                await kitsune.OBSWS5C.StartStream().ConfigureAwait(false);
                                                break;
                                            case Ope.OBSOperation.StopStream:
                                                await kitsune.OBSWS5C.StopStream().ConfigureAwait(false);
                                                break;
                                            case Ope.OBSOperation.ToggleStream:
                                                await kitsune.OBSWS5C.ToggleStream().ConfigureAwait(false);
                                                break;

                                        }
                                    }
                                }
                                break;

                            #endregion OBSコマンド

                            #region SLOBS用コマンド

                            case TargetType.SLOBSOperation:
                                // A SLOBS command type that does not parse skips the delay and
                                // sends nothing.
                                if (Enum.TryParse(_op.GetOption(Ope.Strings.SLOBSCommandType), true, out Ope.SLOBSOperation slobsop))
                                {
                                    // The delay comes before any connection check. SLOBS commands
                                    // are dropped only if the client call itself fails.
                                    if (_op.Prop.Delay > 0)
                                    {
                                        await Task.Delay(TimeSpan.FromMilliseconds(Convert.ToDouble(_op.Prop.Delay))).ConfigureAwait(false);
                                    }
                                    // Every SLOBS case requires a non-empty translated target, the
                                    // same test as in the OBS commands.
                                    switch (slobsop)
                                    {
                                        case Ope.SLOBSOperation.SetSceneActiveByName:
                                            string esc = at.Translation(_op.GetOption(Ope.Strings.SLOBSCommandTarget));
                                            if (esc != null && esc != "")
                                            {
                                                // Scene switching is awaited, so the task ends only
                                                // after SetSceneActiveByName completes.
                                                await kitsune.SLOBSC.SetSceneActiveByName(esc).ConfigureAwait(false);
                                            }
                                            break;
                                        case Ope.SLOBSOperation.SetItemsVisibleByName:
                                            string e1 = at.Translation(_op.GetOption(Ope.Strings.SLOBSCommandTarget));
                                            if (e1 != null && e1 != "")
                                            {
                                                // Some of these SLOBS calls are not awaited. They
                                                // return no task to await and continue on their own.
                                                kitsune.SLOBSC.SetItemsVisibleByName(e1);
                                            }
                                            break;
                                        case Ope.SLOBSOperation.SetItemsInvisibleByName:
                                            string e2 = at.Translation(_op.GetOption(Ope.Strings.SLOBSCommandTarget));
                                            if (e2 != null && e2 != "")
                                            {
                                                kitsune.SLOBSC.SetItemsInvisibleByName(e2);
                                            }
                                            break;
                                        case Ope.SLOBSOperation.ToggleItemsVisibleByName:
                                            string eit = at.Translation(_op.GetOption(Ope.Strings.SLOBSCommandTarget));
                                            if (eit != null && eit != "")
                                            {
                                                await kitsune.SLOBSC.ToggleItemsVisibleByName(eit).ConfigureAwait(false);
                                            }
                                            break;
                                        case Ope.SLOBSOperation.SetAudiosMuteByName:
                                            string e3 = at.Translation(_op.GetOption(Ope.Strings.SLOBSCommandTarget));
                                            if (e3 != null && e3 != "")
                                            {
                                                kitsune.SLOBSC.SetAudiosMuteByName(e3);
                                            }
                                            break;
                                        case Ope.SLOBSOperation.SetAudiosUnMuteByName:
                                            string e4 = at.Translation(_op.GetOption(Ope.Strings.SLOBSCommandTarget));
                                            if (e4 != null && e4 != "")
                                            {
                                                kitsune.SLOBSC.SetAudiosUnMuteByName(e4);
                                            }
                                            break;
                                        case Ope.SLOBSOperation.ToggleAudiosMuteByName:
                                            string e5 = at.Translation(_op.GetOption(Ope.Strings.SLOBSCommandTarget));
                                            if (e5 != null && e5 != "")
                                            {
                                                await kitsune.SLOBSC.ToggleAudiosMuteByName(e5).ConfigureAwait(false);
                                            }
                                            break;

                                    }
                                }
                                break;
                            #endregion SLOBS用コマンド

                            #region VTubeStudio用コマンド

                            case TargetType.VTubeStudio:
                                if (Enum.TryParse(_op.GetOption(Ope.Strings.VTSCommandType), true, out Ope.VTSOperation vtso))
                                {
                                    if (_op.Prop.Delay > 0)
                                    {
                                        await Task.Delay(TimeSpan.FromMilliseconds(Convert.ToDouble(_op.Prop.Delay))).ConfigureAwait(false);
                                    }
                                    // Errors from VTube Studio calls are reported through
                                    // OnOCError. A command type that does not parse does nothing
                                    // and does not wait.
                                    try
                                    {
                                        // Neither case checks the translated name for emptiness;
                                        // it is passed to the client as it is.
                                        switch (vtso)
                                        {
                                            case Ope.VTSOperation.SwitchModelByName:
                                                string k1 = at.Translation(_op.GetOption(Ope.Strings.VTSCommandTarget));
                                                await kitsune.VTSC.SwitchModelByName(k1).ConfigureAwait(false);
                                                break;
                                            case Ope.VTSOperation.DoHotkeyByName:
                                                // Hotkeys are named through their own option,
                                                // VTSHotkeyName, not through VTSCommandTarget.
                                                string k2 = at.Translation(_op.GetOption(Ope.Strings.VTSHotkeyName));
                                                await kitsune.VTSC.DoHotkeyByName(k2).ConfigureAwait(false);
                                                break;
                                        }

                                    }
                                    catch (Exception e)
                                    {
                                        OnOCError?.Invoke(this, new OCErrorArg
                                        {
                                            Code = OCErrorCode.QueueObserver,
                                            Message = e.Message,
                                            StackTrace = e.StackTrace,
                                        });
                                    }
                                }
                                break;
                            #endregion VTubeStudio用コマンド

                            #region ANIMAZE用ホットキー

                            case TargetType.AnimazeHotKey:
                                // Hotkey names are used without translation.
                                string key = _op.GetOption(Ope.Strings.AnimazeKey);
                                // The emptiness check also guarantees that key[0] below has a
                                // character to read. For a key string "F5", only 'F' is sent.
                                if (key != null && key != "")
                                {
                                    // Nothing is sent unless the modifier also parses. The delay
                                    // comes after both checks.
                                    if (Enum.TryParse(_op.GetOption(Ope.Strings.AnimazeKeyModifier), true, out BriroVia.ProcessOperator.OptionalKeys okm))
                                    {
                                        if (_op.Prop.Delay > 0)
                                        {
                                            await Task.Delay(TimeSpan.FromMilliseconds(Convert.ToDouble(_op.Prop.Delay))).ConfigureAwait(false);
                                        }
                                        // Only the first character of the key string is sent.
                                        await kitsune.ProOpeC.SendKeyForAnimazeDesktop(key[0], okm).ConfigureAwait(false);
                                    }
                                }
                                break;
                            #endregion ANIMAZE用ホットキー

                            #region ANIMAZE以外用ホットキー

                            case TargetType.ProcessSendKeys:
                                // The main key is read untranslated, as in the Animaze case, and
                                // must be non-empty.
                                string asq1 = _op.GetOption(Ope.Strings.ProcessSendKeyMainKey);
                                if (asq1 != null && asq1 != "")
                                {
                                    // Unlike the Animaze case, the whole key string is passed on,
                                    // wrapped in PomKeys together with the modifier.
                                    if (Enum.TryParse(_op.GetOption(Ope.Strings.ProcessSendKeyOptionalKey), true, out BriroVia.ProcessOperator.OptionalKeys asq2))
                                    {
                                        // The key set is built before the delay, so the only work
                                        // left after the wait is the send itself.
                                        BriroVia.ProcessOperator.PomKeys pks = new BriroVia.ProcessOperator.PomKeys(asq1, asq2);
                                        if (_op.Prop.Delay > 0)
                                        {
                                            await Task.Delay(TimeSpan.FromMilliseconds(Convert.ToDouble(_op.Prop.Delay))).ConfigureAwait(false);
                                        }
                                        await kitsune.ProOpeC.SendKeyStroke(pks).ConfigureAwait(false);
                                    }
                                }
                                break;
                            #endregion ANIMAZE以外用ホットキー

                            #region 棒読みちゃん関連

                            // 棒読みちゃん関連
                            case TargetType.BoyomiChan:
                                // A command type that does not parse does nothing and waits no
                                // delay.
                                if (Enum.TryParse(_op.GetOption(Ope.Strings.BouyomiCommandType), true, out BouyomiCommandType boyomicommand))
                                {
                                    switch (boyomicommand)
                                    {
                                        case BouyomiCommandType.Talk:
                                            string tMsg = at.Translation(_op.GetOption(Ope.Strings.BouyomiMessage));
                                            // Nothing is spoken when the message is empty or the
                                            // voice type does not parse. In that case no delay is
                                            // applied either.
                                            if (!string.IsNullOrEmpty(tMsg) && Enum.TryParse(_op.GetOption(Ope.Strings.BouyomiVoiceType), true, out FNF.Utility.VoiceType vt))
                                            {
                                                // Each setting is read as a nullable decimal so that
                                                // unset can be told apart from zero. A speed of
                                                // 120.7 becomes 120, while an unset tone is sent as
                                                // -1.
                                                decimal? nSpeed = _op.GetOption(Ope.Decimals.BouyomiSpeed);
                                                decimal? nTone = _op.GetOption(Ope.Decimals.BouyomiTone);
                                                decimal? nVolume = _op.GetOption(Ope.Decimals.BouyomiVolume);

                                                // An unset speed, tone or volume is passed as -1.
                                                // Set values are truncated to int.
                                                int changedSpeed = nSpeed != null
                                                    ? decimal.ToInt32(nSpeed.Value)
                                                    : -1;
                                                int changedTone = nTone != null
                                                    ? decimal.ToInt32(nTone.Value)
                                                    : -1;
                                                int changedVolume = nVolume != null
                                                    ? decimal.ToInt32(nVolume.Value)
                                                    : -1;
                                                if (_op.Prop.Delay > 0)
                                                {
                                                    await Task.Delay(TimeSpan.FromMilliseconds(Convert.ToDouble(_op.Prop.Delay))).ConfigureAwait(false);
                                                }
                                                // AddTalkTask is not awaited; the text is handed
                                                // over and the task ends.
                                                kitsune.BouyomiC.AddTalkTask(tMsg, changedSpeed, changedTone, changedVolume, vt);
                                            }
                                            break;
                                        case BouyomiCommandType.PauseTalking:
                                            if (_op.Prop.Delay > 0)
                                            {
                                                await Task.Delay(TimeSpan.FromMilliseconds(Convert.ToDouble(_op.Prop.Delay))).ConfigureAwait(false);
                                            }
                                            // Each pause command sets the shared pause flag after
                                            // its own delay.
                                            kitsune.BouyomiC.Pause = true;
                                            break;
                                        case BouyomiCommandType.ResumeTalking:
                                            if (_op.Prop.Delay > 0)
                                            {
                                                await Task.Delay(TimeSpan.FromMilliseconds(Convert.ToDouble(_op.Prop.Delay))).ConfigureAwait(false);
                                            }
                                            kitsune.BouyomiC.Pause = false;
                                            break;
                                        case BouyomiCommandType.TogglePause:
                                            if (_op.Prop.Delay > 0)
                                            {
                                                await Task.Delay(TimeSpan.FromMilliseconds(Convert.ToDouble(_op.Prop.Delay))).ConfigureAwait(false);
                                            }
                                            // Toggling reads and writes Pause in one statement
                                            // after the delay, flipping whatever value it holds at
                                            // that moment.
                                            kitsune.BouyomiC.Pause = !kitsune.BouyomiC.Pause;
                                            break;
                                    }
                                }
                                break;
                            #endregion 棒読みちゃん関連

                            #region TE3関連

                            // TE3関連
                            case TargetType.PrisaVoOperation:
                                // A command type that does not parse does nothing and waits no
                                // delay.
                                if (Enum.TryParse(_op.GetOption(Ope.Strings.PrisaVo3CommandType), true, out PrisaVo3CommandType tet))
                                {
                                    // One number serves both PostPone and Cease. It defaults to 60
                                    // when unset and is truncated to int.
                                    decimal? nntN = _op.GetOption(Ope.Decimals.PrisaVo3OptionNumber);
                                    // A set 90.5 becomes 90. The same value goes to AddDelay for
                                    // PostPone or to AddCancelTime for Cease, and the other
                                    // commands do not use it.
                                    int option = nntN != null
                                        ? decimal.ToInt32(nntN.Value)
                                        : 60;
                                    if (_op.Prop.Delay > 0)
                                    {
                                        await Task.Delay(TimeSpan.FromMilliseconds(Convert.ToDouble(_op.Prop.Delay))).ConfigureAwait(false);
                                    }
                                    switch (tet)
                                    {
                                        case PrisaVo3CommandType.PostPone:
                                            // AddDelay and AddCancelTime are called without await
                                            // and receive only the option number.
                                            AddDelay(option);
                                            break;
                                        case PrisaVo3CommandType.Cease:
                                            AddCancelTime(option);
                                            break;
                                        case PrisaVo3CommandType.SaveActivities:
                                            try
                                            {
                                                // Without the template file nothing is written and
                                                // nothing is reported.
                                                if (File.Exists(root.rootSettingsDir + root.saveActivitiesTemplateFile))
                                                {
                                                    // The template is read whole from the settings
                                                    // folder, and GetActivityTextFromTemplate turns it
                                                    // into the text that is written.
                                                    string temp = File.ReadAllText(
                                                        root.rootSettingsDir + root.saveActivitiesTemplateFile);
                                                    string activities = GetActivityTextFromTemplate(temp);

                                                    string activitiesPath = "";
                                                    if (_op.GetOption(Ope.Bools.PrisaVo3SaveActivitiesUsingStaticFile))
                                                    {
                                                        // The static file name is translated, so it can
                                                        // contain placeholders from the arguments. An empty
                                                        // result falls back to the generated name.
                                                        activitiesPath = at.Translation(_op.GetOption(Ope.Strings.PrisaVo3SaveActivitiesStaticFileName));
                                                    }
                                                    // Same naming rule as screenshots, with
                                                    // "activities_" and ".log". A non-empty static name
                                                    // is used as it is, and WriteAllText replaces an
                                                    // existing file.
                                                    if (string.IsNullOrEmpty(activitiesPath))
                                                    {
                                                        // root.saveActivitiesFolder is joined to the prefix
                                                        // directly, so, like the screenshot folder, it needs
                                                        // a trailing path separator.
                                                        activitiesPath = root.saveActivitiesFolder + "activities_";
                                                        string ti = DateTime.Now.ToString("yyyyMMdd_HHmmss");
                                                        string exti = "";
                                                        int extl = 0;
                                                        while (File.Exists(activitiesPath + ti + exti + ".log"))
                                                        {
                                                            exti = "." + (++extl).ToString();
                                                        }
                                                        activitiesPath += ti + exti + ".log";
                                                    }
                                                    // WriteAllText creates the file or replaces it. A
                                                    // missing folder makes it throw, and the catch below
                                                    // reports that.
                                                    File.WriteAllText(activitiesPath, activities);
                                                }
                                            }
                                            catch (Exception e)
                                            {
                                                OnOCError?.Invoke(this, new OCErrorArg
                                                {
                                                    Code = OCErrorCode.QueueObserver,
                                                    Message = e.Message,
                                                    StackTrace = e.StackTrace,
                                                });
                                            }
                                            break;
                                        case PrisaVo3CommandType.BrowserSourceRefresh:
                                            // This operation gets its own Prop with zero delay,
                                            // unlike the others that share the source's Prop.
                                            TE3Operation rfo = new TE3Operation
                                            {
                                                TType = TargetType.BrowserRefresh,
                                                Prop = new TE3Properties { Delay = 0 }
                                            };
                                            // Only the clear-queue flag is forwarded with the
                                            // refresh.
                                            rfo.SetOptionForce(
                                                Ope.Bools.BrowserSourceClearQueue,
                                                _op.GetOption(Ope.Bools.BrowserSourceClearQueue)
                                            );
                                            
                                            // The refresh goes to every connected browser source,
                                            // like the overlay messages. It carries only the type,
                                            // the zero-delay Prop and the clear-queue flag.
                                            kitsune.TE3WSS.BroadCast(rfo.GetSerialized(at));
                                            break;
                                        case PrisaVo3CommandType.CPManipulation:
                                            // A fresh CommandInfoFormat is created on every run,
                                            // so the title set below belongs to this operation
                                            // alone.
                                            CommandInfoFormat cpDrd = new CommandInfoFormat();

                                            if (Enum.TryParse(_op.GetOption(Ope.Strings.PrisaVo3CPManipulation), true, out Ope.TE3CPManipulation cpm))
                                            {
                                                // The reward is matched through the title field,
                                                // which is taken without translation. An empty title
                                                // does nothing.
                                                cpDrd.cptitle = _op.GetOption(Ope.Strings.PrisaVo3CPTarget);
                                                // An empty title stops here, before the lock is
                                                // taken, so nothing is searched.
                                                if (!string.IsNullOrEmpty(cpDrd.cptitle))
                                                {
                                                    List<ZennoFen.TwitchAPIs.ChannelPointRewards.RewardLine> cwl = new List<ZennoFen.TwitchAPIs.ChannelPointRewards.RewardLine>();
                                                    ZennoFen.TwitchAPIs.ChannelPointRewards.RewardLine ntc = null;
                                                    // The editable list is filtered under its lock into
                                                    // a separate list, so the awaits below do not run
                                                    // while holding the lock.
                                                    lock (ChannelPointEditables)
                                                    {
                                                        cwl = ChannelPointEditables.Where(cpDrd.FindChannelPointPredicate).ToList();
                                                    }
                                                    if (cwl.Count > 0)
                                                    {
                                                        // Only the first matching reward is changed. No
                                                        // match does nothing.
                                                        ntc = cwl[0];
                                                        // Each manipulation calls one ChannelPoint helper
                                                        // with the matched reward and awaits it. A
                                                        // manipulation value with no case changes nothing.
                                                        switch (cpm)
                                                        {
                                                            case Ope.TE3CPManipulation.ON:
                                                                await ChannelPointSwitchOn(ntc).ConfigureAwait(false);
                                                                break;
                                                            case Ope.TE3CPManipulation.OFF:
                                                                await ChannelPointSwitchOff(ntc).ConfigureAwait(false);
                                                                break;
                                                            case Ope.TE3CPManipulation.ToggleONOFF:
                                                                // Toggling goes by the enabled flag as held in the
                                                                // local list at this moment.
                                                                if (ntc.Is_enabled)
                                                                {
                                                                    await ChannelPointSwitchOff(ntc).ConfigureAwait(false);
                                                                }
                                                                else
                                                                {
                                                                    await ChannelPointSwitchOn(ntc).ConfigureAwait(false);
                                                                }
                                                                break;
                                                            case Ope.TE3CPManipulation.Pause:
                                                                await ChannelPointPause(ntc).ConfigureAwait(false);
                                                                break;
                                                            case Ope.TE3CPManipulation.Resume:
                                                                await ChannelPointResume(ntc).ConfigureAwait(false);
                                                                break;
                                                            case Ope.TE3CPManipulation.TogglePauseResume:
                                                                // The pause toggle reads Is_paused from the local
                                                                // list in the same way that the on/off toggle reads
                                                                // Is_enabled.
                                                                if (ntc.Is_paused)
                                                                {
                                                                    await ChannelPointResume(ntc).ConfigureAwait(false);
                                                                }
                                                                else
                                                                {
                                                                    await ChannelPointPause(ntc).ConfigureAwait(false);
                                                                }
                                                                break;
                                                            case Ope.TE3CPManipulation.CostModify:
                                                                // The cost is turned into text so that it can be
                                                                // pasted into the formula. The formula option itself
                                                                // is read untranslated.
                                                                string current = ntc.Cost.ToString();
                                                                // %cost% is replaced with the current cost and the
                                                                // formula is evaluated. With a cost of 100,
                                                                // "%cost%*1.5" gives 150. A result below 1, for
                                                                // example "%cost%-200" giving -100, becomes 1. A
                                                                // result that does not parse changes nothing.
                                                                string formula = _op.GetOption(Ope.Strings.PrisaVo3Formula).Replace("%cost%", current);
                                                                DataTable dt = new DataTable();
                                                                if (double.TryParse(dt.Compute(formula, "").ToString(), out double dss))
                                                                {
                                                                    // Math.Floor is applied before the cast and the
                                                                    // minimum of 1 after it. So 150.9 becomes 150, and
                                                                    // 0.5 becomes 0 and then 1.
                                                                    int toint = (int)Math.Floor(dss);
                                                                    if (toint < 1)
                                                                    {
                                                                        toint = 1;
                                                                    }
                                                                    await ChannelPointCostModify(ntc, toint).ConfigureAwait(false);
                                                                }
                                                                break;
                                                        }
                                                    }
                                                }
                                            }
                                            break;
                                        case PrisaVo3CommandType.TriggerManipulation:
                                            // triggerd holds the title and caches one predicate
                                            // per direction, so each predicate is created at most
                                            // once per run and reused for every list.
                                            CommandInfoFormat triggerd = new CommandInfoFormat();

                                            if (Enum.TryParse(_op.GetOption(Ope.Strings.PrisaVo3TriggerManipulation), true, out Ope.TE3TriggerManipulation trm))
                                            {
                                                // Triggers are matched through the title field,
                                                // without translation. An empty title does nothing.
                                                triggerd.trtitle = _op.GetOption(Ope.Strings.PrisaVo3TriggerTarget);
                                                if (!string.IsNullOrEmpty(triggerd.trtitle))
                                                {
                                                    // pd is assigned only when a predicate is first
                                                    // created, and the same delegate is stored on
                                                    // triggerd for the next list.
                                                    Func<TE3SingleTriggerLine, bool> pd;
                                                    switch (trm)
                                                    {
                                                        case Ope.TE3TriggerManipulation.ON:
                                                            // Applied across every event trigger list, so every
                                                            // matching trigger in every list changes, not only
                                                            // the first.
                                                            foreach (List<TE3SingleTriggerLine> list in root.Triggers.twitchEventTriggers.Values)
                                                            {
                                                                // The predicate is created once, on the first list,
                                                                // and reused for the remaining lists through the
                                                                // field on triggerd.
                                                                var tds = triggerd.FindTriggerPredicateON;
                                                                if (tds == null)
                                                                {
                                                                    triggerd.FindTriggerPredicateON = pd = new Func<TE3SingleTriggerLine, bool>(triggerd.FindTriggerON);
                                                                    tds = pd;
                                                                }
                                                                // Where is evaluated lazily, one trigger at a time,
                                                                // as the loop below walks it.
                                                                var pe = list.Where(tds);
                                                                foreach (TE3SingleTriggerLine tsepl in pe)
                                                                {
                                                                    tsepl.Trigger.IsEnabled = true;
                                                                }
                                                            }
                                                            break;
                                                        case Ope.TE3TriggerManipulation.OFF:
                                                            foreach (List<TE3SingleTriggerLine> list in root.Triggers.twitchEventTriggers.Values)
                                                            {
                                                                var tds = triggerd.FindTriggerPredicateOFF;
                                                                if (tds == null)
                                                                {
                                                                    // OFF creates and caches its own predicate from
                                                                    // FindTriggerOFF, separate from the one used for ON.
                                                                    triggerd.FindTriggerPredicateOFF = pd = new Func<TE3SingleTriggerLine, bool>(triggerd.FindTriggerOFF);
                                                                    tds = pd;
                                                                }
                                                                var pe = list.Where(tds);
                                                                foreach (TE3SingleTriggerLine tsepl in pe)
                                                                {
                                                                    tsepl.Trigger.IsEnabled = false;
                                                                }
                                                            }
                                                            break;
                                                        case Ope.TE3TriggerManipulation.ToggleONOFF:
                                                            foreach (List<TE3SingleTriggerLine> list in root.Triggers.twitchEventTriggers.Values)
                                                            {
                                                                var tds = triggerd.FindTriggerPredicateTOGGLE;
                                                                if (tds == null)
                                                                {
                                                                    // The toggle predicate comes from FindTriggerTOGGLE
                                                                    // and is cached in its own field.
                                                                    triggerd.FindTriggerPredicateTOGGLE = pd = new Func<TE3SingleTriggerLine, bool>(triggerd.FindTriggerTOGGLE);
                                                                    tds = pd;
                                                                }
                                                                var pe = list.Where(tds);
                                                                foreach (TE3SingleTriggerLine tsepl in pe)
                                                                {
                                                                    // Each matching trigger is toggled on its own, so a
                                                                    // mix of enabled and disabled triggers stays mixed,
                                                                    // only inverted.
                                                                    tsepl.Trigger.IsEnabled = !tsepl.Trigger.IsEnabled;
                                                                }
                                                            }
                                                            break;
                                                    }
                                                }
                                            }
                                            break;
                                        case PrisaVo3CommandType.SendSignal:
                                            string sigN = _op.GetOption(Ope.Strings.PrisaVo3SignalName);
                                            if (!string.IsNullOrEmpty(sigN))
                                            {
                                                // Sent only when a signal name is set. The name is
                                                // used without translation.
                                                kitsune.TE3WSS.SendSignal(sigN);
                                            }
                                            break;
                                    }
                                }
                                // A command type that does not parse also ends here, with no delay
                                // and no report.
                                break;

                            #endregion TE3関連

                            #region リファラルカード

                            // リファラルカード
                            case TargetType.Referral:
                                try
                                {
                                    // A break inside the try leaves the whole case. A viewing
                                    // option that does not parse does nothing and does not wait.
                                    if (!Enum.TryParse(_op.GetOption(Ope.Strings.ReferralCardViewingOption), true, out ReferralCardViewingOption rcv))
                                    {
                                        break;
                                    }

                                    if (_op.Prop.Delay > 0)
                                    {
                                        await Task.Delay(TimeSpan.FromMilliseconds(Convert.ToDouble(_op.Prop.Delay))).ConfigureAwait(false);
                                    }
                                    // The target ID is translated after the wait. An empty result
                                    // ends the case with nothing sent and nothing reported.
                                    string refid = at.Translation(_op.GetOption(Ope.Strings.ReferralCardTargetId));
                                    if (string.IsNullOrEmpty(refid))
                                    {
                                        break;
                                    }
                                    // The channel info object is built from tanuki and the
                                    // translated ID. GameTitle, StreamTitle, DayBefore and
                                    // UserIconURL are read from it only after GetChannelInfo
                                    // returns true.
                                    ZennoFen.TwitchChannelInfo ci = new ZennoFen.TwitchChannelInfo(tanuki, refid);
                                    // When channel info cannot be fetched, nothing is sent.
                                    if (await ci.GetChannelInfo().ConfigureAwait(false))
                                    {
                                        // A blank game title or stream title skips the card unless
                                        // the matching option allows it.
                                        if (!_op.GetOption(Ope.Bools.ReferralCardProtectionAllowNoGameTitle) && string.IsNullOrEmpty(ci.GameTitle))
                                        {
                                            break;
                                        }
                                        if (!_op.GetOption(Ope.Bools.ReferralCardProtectionAllowNoStreamTitle) && string.IsNullOrEmpty(ci.StreamTitle))
                                        {
                                            break;
                                        }
                                        // The channel is skipped when the allowed number of days,
                                        // default 60, exceeds DayBefore. With 60 allowed days, a
                                        // DayBefore of 30 is skipped.
                                        if (_op.GetOption(Ope.Decimals.ReferralCardAllowUserCreationDays).GetValueOrDefault(60) > ci.DayBefore)
                                        {
                                            break;
                                        }

                                        // The titles are added, and their flags set, before any
                                        // translation below, so placeholders in both the chat
                                        // message and the card resolve to the target channel.
                                        at.AddReplacingList(TranslationTarget.GameTitle.ToString(), ci.GameTitle);
                                        at.AddReplacingList(TranslationTarget.StreamTitle.ToString(), ci.StreamTitle);
                                        // TTarget is a flag set, so the OR keeps any flags already
                                        // present. A TTarget that held only Number afterwards
                                        // holds Number, GameTitle and StreamTitle.
                                        at.TTarget |= TranslationTarget.GameTitle | TranslationTarget.StreamTitle;



                                        // The chat message and the card are independent.
                                        // Both sends both.
                                        if (rcv == ReferralCardViewingOption.Both || rcv == ReferralCardViewingOption.ChatOnly)
                                        {
                                            // The chat line is sent without await before the card
                                            // is built, so the card does not wait for the chat
                                            // send.
                                            if (_op.GetOption(Ope.Bools.ReferralCardUsingSubAccount))
                                            {
                                                tanuki.SayAtSub(at.Translation(_op.GetOption(Ope.Strings.ReferralCardChatMessage)));
                                            }
                                            else
                                            {
                                                tanuki.SayAtMain(at.Translation(_op.GetOption(Ope.Strings.ReferralCardChatMessage)));
                                            }
                                        }


                                        if (rcv == ReferralCardViewingOption.Both || rcv == ReferralCardViewingOption.CardOnly)
                                        {
                                            TE3Operation o = new TE3Operation
                                            {
                                                TType = _op.TType,
                                                Prop = _op.Prop
                                            };
                                            // As with the screenshot case, this also sets
                                            // _op.Prop.Delay to 0 through the shared Prop, after
                                            // the delay has already been waited out.
                                            o.Prop.Delay = 0; // 二重のディレイは防ぐ

                                            // The icon URL comes from the channel info. The other
                                            // card options are copied untranslated from the
                                            // operation and resolved during serialization.
                                            o.SetOptionForce(Ope.Strings.ReferralCardIconUrl, ci.UserIconURL);
                                            o.SetOptionForce(Ope.Strings.ReferralCardTextPosition, _op.GetOption(Ope.Strings.ReferralCardTextPosition));
                                            o.SetOptionForce(Ope.Strings.ReferralCardDecorationMagic, _op.GetOption(Ope.Strings.ReferralCardDecorationMagic));

                                            o.SetOptionForce(Ope.Strings.ReferralCardMessage, _op.GetOption(Ope.Strings.ReferralCardMessage));
                                            o.SetOptionForce(Ope.Strings.ReferralCardTextColor, _op.GetOption(Ope.Strings.ReferralCardTextColor));
                                            o.SetOptionForce(Ope.Strings.ReferralCardTypeFace, _op.GetOption(Ope.Strings.ReferralCardTypeFace));
                                            // The text size defaults to 36 when unset.
                                            o.SetOption(Ope.Decimals.ReferralCardTextSize, _op.GetOption(Ope.Decimals.ReferralCardTextSize).GetValueOrDefault(36));
                                            o.SetOptionForce(Ope.Strings.ReferralCardBackgroundColor, _op.GetOption(Ope.Strings.ReferralCardBackgroundColor));
                                            kitsune.TE3WSS.BroadCast(o.GetSerialized(at));
                                        }
                                    }
                                }
                                catch (Exception e)
                                {
                                    OnOCError?.Invoke(this, new OCErrorArg
                                    {
                                        Code = OCErrorCode.QueueObserver,
                                        Message = e.Message,
                                        StackTrace = e.StackTrace,
                                    });
                                }
                                break;
                            #endregion リファラルカード

                            #region ストリーム情報

                            // ストリーム情報
                            case TargetType.StreamInfo:
                                try
                                {
                                    if (_op.Prop.Delay > 0)
                                    {
                                        await Task.Delay(TimeSpan.FromMilliseconds(Convert.ToDouble(_op.Prop.Delay))).ConfigureAwait(false);
                                    }
                                    // A null title or category means that field is left unchanged.
                                    // An empty translated title is still sent.
                                    string cgid = null;
                                    string title = null;
                                    if (_op.GetOption(Ope.Bools.StreamInfoChangeStreamTitle))
                                    {
                                        title = at.Translation(_op.GetOption(Ope.Strings.StreamInfoStreamTitle));
                                    }
                                    if (_op.GetOption(Ope.Bools.StreamInfoChangeStreamCategory))
                                    {
                                        // By name, the translated name is searched and the first
                                        // result's Id is used. With no results cgid stays null, so
                                        // only the title, if any, is updated.
                                        if (_op.GetOption(Ope.Bools.StreamInfoChangeStreamCategoryByName))
                                        {
                                            string cgNameRaw = at.Translation(
                                                _op.GetOption(Ope.Strings.StreamInfoCategoryNameRaw)
                                                );
                                            ZennoFen.TwitchAPIs.SearchCategory.CategoryList cgs =
                                                await tanuki.GetCategoryList(cgNameRaw, 1).ConfigureAwait(false);
                                            if (cgs.Data.Count > 0)
                                            {
                                                cgid = cgs.Data[0].Id;
                                            }
                                        }
                                        else
                                        {
                                            // By ID, the option is used untranslated. An empty ID
                                            // is still non-null and is sent as the category.
                                            cgid = _op.GetOption(Ope.Strings.StreamInfoCategoryId);
                                        }
                                    }

                                    // The call is chosen by which fields are set. With neither
                                    // set, no stream update is sent.
                                    if (cgid != null && title != null)
                                    {
                                        await tanuki.UpdateStreamInfo(title, cgid).ConfigureAwait(false);
                                    }
                                    else if (title != null)
                                    {
                                        await tanuki.UpdateStreamInfo(title).ConfigureAwait(false);
                                    }
                                    else if (cgid != null)
                                    {
                                        await tanuki.UpdateStreamInfoCategory(cgid).ConfigureAwait(false);
                                    }

                                    // Each chat mode goes into the ON mask, the OFF mask or
                                    // neither. Values that do not parse, or that are neither ON
                                    // nor OFF, leave that mode as it is.
                                    ZennoFen.TwitchAPIs.ChatSettings.Format.Keys cskOn = ZennoFen.TwitchAPIs.ChatSettings.Format.Keys.None;
                                    ZennoFen.TwitchAPIs.ChatSettings.Format.Keys cskOff = ZennoFen.TwitchAPIs.ChatSettings.Format.Keys.None;
                                    // For example, emote mode ON and slow mode OFF give an ON mask
                                    // of EmotesOnly and an OFF mask of SlowMode, and both are sent
                                    // in one SetChatSettings call.
                                    if (Enum.TryParse(_op.GetOption(Ope.Strings.StreamInfoChatEmoteMode), true, out TE3ChatSettings tek))
                                    {
                                        if (tek == TE3ChatSettings.ON)
                                        {
                                            cskOn |= ZennoFen.TwitchAPIs.ChatSettings.Format.Keys.EmotesOnly;
                                        }
                                        else if (tek == TE3ChatSettings.OFF)
                                        {
                                            cskOff |= ZennoFen.TwitchAPIs.ChatSettings.Format.Keys.EmotesOnly;
                                        }
                                    }
                                    if (Enum.TryParse(_op.GetOption(Ope.Strings.StreamInfoChatFollowerMode), true, out TE3ChatSettings tfk))
                                    {
                                        if (tfk == TE3ChatSettings.ON)
                                        {
                                            cskOn |= ZennoFen.TwitchAPIs.ChatSettings.Format.Keys.FollowersOnly;
                                        }
                                        else if (tfk == TE3ChatSettings.OFF)
                                        {
                                            cskOff |= ZennoFen.TwitchAPIs.ChatSettings.Format.Keys.FollowersOnly;
                                        }
                                    }
                                    if (Enum.TryParse(_op.GetOption(Ope.Strings.StreamInfoChatSlowMode), true, out TE3ChatSettings tsk))
                                    {
                                        if (tsk == TE3ChatSettings.ON)
                                        {
                                            cskOn |= ZennoFen.TwitchAPIs.ChatSettings.Format.Keys.SlowMode;
                                        }
                                        else if (tsk == TE3ChatSettings.OFF)
                                        {
                                            cskOff |= ZennoFen.TwitchAPIs.ChatSettings.Format.Keys.SlowMode;
                                        }
                                    }
                                    if (Enum.TryParse(_op.GetOption(Ope.Strings.StreamInfoChatSubscriberMode), true, out TE3ChatSettings tsck))
                                    {
                                        if (tsck == TE3ChatSettings.ON)
                                        {
                                            cskOn |= ZennoFen.TwitchAPIs.ChatSettings.Format.Keys.SubscribersOnly;
                                        }
                                        else if (tsck == TE3ChatSettings.OFF)
                                        {
                                            cskOff |= ZennoFen.TwitchAPIs.ChatSettings.Format.Keys.SubscribersOnly;
                                        }
                                    }
                                    if (Enum.TryParse(_op.GetOption(Ope.Strings.StreamInfoChatUniqueChatMode), true, out TE3ChatSettings tuk))
                                    {
                                        if (tuk == TE3ChatSettings.ON)
                                        {
                                            cskOn |= ZennoFen.TwitchAPIs.ChatSettings.Format.Keys.UniqueMode;
                                        }
                                        else if (tuk == TE3ChatSettings.OFF)
                                        {
                                            cskOff |= ZennoFen.TwitchAPIs.ChatSettings.Format.Keys.UniqueMode;
                                        }
                                    }
                                    // The chat settings call is made only when at least one mode
                                    // is to be switched on or off.
                                    if (cskOn != ZennoFen.TwitchAPIs.ChatSettings.Format.Keys.None
                                        || cskOff != ZennoFen.TwitchAPIs.ChatSettings.Format.Keys.None)
                                    {
                                        await tanuki.SetChatSettings(cskOn, cskOff).ConfigureAwait(false);
                                    }
                                }
                                catch (Exception e)
                                {
                                    OnOCError?.Invoke(this, new OCErrorArg
                                    {
                                        Code = OCErrorCode.QueueObserver,
                                        Message = e.Message,
                                        StackTrace = e.StackTrace,
                                    });
                                }
                                break;
                                #endregion ストリーム情報
                        }
                      }
                      catch (Exception e)
                      {
                          // This report covers every failure not caught inside the branches. The
                          // task ends here, and the other operations of the queue line are
                          // unaffected.
                          OnOCError?.Invoke(this, new OCErrorArg
                          {
                              Code = OCErrorCode.QueueObserver,
                              Message = e.Message,
                              StackTrace = e.StackTrace,
                          });
                      }
                    });
                }
            }
        }
    }
}
