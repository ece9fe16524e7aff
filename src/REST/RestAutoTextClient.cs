/*
 * Moves local command items to and from the speech-object REST service. SelectAutoTexts pulls one
 * page of auto-texts and one page of commands and merges them into a single result. The two
 * content getters fetch one body, SaveAutoText routes an item to a create or update helper, and
 * the Remove methods disable an item on the server. Every call builds an HTTPS URL on
 * RestComm.ServerAddress, sends it through RestComm.SendRequest, logs the JSON reply with
 * PrintJSON, then rewinds the stream and reads it with DataContractJsonSerializer. An item's
 * server UID lives in Contents.Reserved2, where zero means not yet created, and each successful
 * create or update writes the UID back, so the next save becomes an update.
 */
using System;
using System.Collections.Generic;
using nasservices.commandsupport;
using System.Runtime.InteropServices;
using SoD.BLL.CAPD;
using nasservices.restwebsvcclients;
using Nuance.NAS.Objects.Faults;
using nasservices.nmssvcmgr;
using nasservices.nmscommon;
using System.IO;
using Nuance.NAS.Objects;
using nasservices.dragonlog;
using System.Xml;
using STEP;
using System.Xml.Serialization;
using System.Runtime.Serialization.Json;
using System.Globalization;

namespace nasservices.REST
{
	/// <summary>
	/// Keeps no connection state of its own, since the server address and transport live in
	/// RestComm. The only per-instance state is the last error text and the product GUID read at
	/// construction.
	/// </summary>
	public class RestAutoTextClient : IAutoTextClient
	{
		/// <summary>
		/// The body is empty, but the field initializers still run, so constructing an instance
		/// reads and parses the product GUID from the service manager.
		/// </summary>
		public RestAutoTextClient()
		{
		}

		/// <summary>
		/// Fixed at 500 and only exposed here. SelectAutoTexts pages by the caller's
		/// GenericPagingData, not by this value.
		/// </summary>
		public int SearchBlockPageSize
		{
			get { return _searchBlockPageSize; }
		}

		/// <summary>
		/// HRESULT values are held as long so they keep their unsigned hex form. SaveAutoText casts
		/// them to int, which keeps the low 32 bits, so 0x80004005 becomes -2147467259.
		/// </summary>
		private const long TYPE_E_NAMECONFLICT	= 0x8002802D;
		private const long E_INVALIDARG         = 0x80070057;
		private const long E_FAIL				= 0x80004005;

		private const int _searchBlockPageSize = 500;

		/// <summary>
		/// Floor for the touched-since filter. SelectAutoTexts raises any earlier date,
		/// DateTime.MinValue included, to midnight of 1 January 1970 before building the query.
		/// </summary>
		public DateTime MinTouchedSince
		{
			get
			{
				return new DateTime(1970, 1, 1);
			}
		}

		/// <summary>
		/// Makes two GETs with the same filters and paging, one for auto-texts and one for
		/// commands, then copies the command list into the auto-text response and wraps it. With
		/// StartingRow 0 and NumberRows 500, one call can return up to 500 auto-texts plus up to
		/// 500 commands. Returns null when the command request fails. When only the auto-text
		/// request fails, the result is built on a freshly constructed response and carries only
		/// the commands.
		/// </summary>
		public ISelectAutoTextsResult SelectAutoTexts(GenericAutoTextSearchBlock gsb, GenericPagingData gpd)
		{
			RestSelectAutoTextsResult result = null;

			// Both arguments are required; either one being null throws before any request is
			// sent.
			if (null == gsb || null == gpd)
			{
				throw new ArgumentNullException();
			}

			// Writes into the caller's search block, so the clamped date stays in gsb after the
			// call.
			if (gsb.TouchedSince < MinTouchedSince)
			{
				gsb.TouchedSince = MinTouchedSince;
			}

			// Created up front so the command step below still has an object to attach its list to
			// if the auto-text request fails.
			GetSpeechAutoTextsResponse resultAutoTexts = new GetSpeechAutoTextsResponse();

			// skip and take come straight from the paging data. includeDisabled carries
			// IncludeDeleted, because the Remove methods in this class disable items rather than
			// delete them.
			string request = String.Format(
				"https://{0}/NMS/Application/DragonMedical/SpeechObjectsSvc/v1/AutoTexts?locale={1}&touchedSince={2}&includeDisabled={3}&commandSet=none&withLists=false&skip={4}&take={5}",
				RestComm.ServerAddress,
				gsb.Locale,
				Uri.EscapeDataString(gsb.TouchedSince.ToString("s", CultureInfo.InvariantCulture)),
				gsb.IncludeDeleted,
				gpd.StartingRow,
				gpd.NumberRows);

			// A failed request is only logged, not thrown, so the method carries on to the command
			// query.
			using (MyRequestState requestState = RestComm.SendRequest(request, IsMessageVerbose: true))
			{
				if (MyRequestState.Succeeded(requestState))
				{
					try
					{
						RestComm.PrintJSON(requestState.streamResponse);

						DataContractJsonSerializer ser = new DataContractJsonSerializer(typeof(GetSpeechAutoTextsResponse));
						// The stream is rewound after PrintJSON has had it, so the serializer
						// reads the JSON from its first byte whatever position logging left.
						requestState.streamResponse.Position = 0;

						// The as cast yields null instead of throwing if the object read is not of
						// this type.
						resultAutoTexts = ser.ReadObject(requestState.streamResponse) as GetSpeechAutoTextsResponse;
					}
					catch (Exception ex)
					{
						string errorDescription = String.Format("[Command Sharing] Error - RestAutoTextClient.SelectAutoTexts failed. '{0}' . Description: '{1}'. Source: {2}",
							ex.GetType().ToString(), ex.Message, ex.Source);

						DragonLog.Log(errorDescription);
						// Parse failures are logged and propagate to the caller, unlike a failed
						// HTTP request, which is only logged.
						throw ex;
					}
				}
				else
				{
					DragonLog.Log("[Command Sharing] RestAutoTextClient.SelectAutoTexts - Request to get auto-texts failed.");
				}
			}

			GetSpeechAutoTextsResponse resultCommands;

			// Same query against the Commands collection with the same skip and take, so both
			// lists move through their pages together.
			string requestCommands = String.Format(
				"https://{0}/NMS/Application/DragonMedical/SpeechObjectsSvc/v1/Commands?locale={1}&touchedSince={2}&includeDisabled={3}&commandSet=none&withLists=false&skip={4}&take={5}",
				RestComm.ServerAddress,
				gsb.Locale,
				Uri.EscapeDataString(gsb.TouchedSince.ToString("s", CultureInfo.InvariantCulture)),
				gsb.IncludeDeleted,
				gpd.StartingRow,
				gpd.NumberRows);

			// Runs whatever the outcome of the auto-text request was.
			using (MyRequestState requestState = RestComm.SendRequest(requestCommands, IsMessageVerbose: true))
			{
				if (MyRequestState.Succeeded(requestState))
				{
					try
					{
						RestComm.PrintJSON(requestState.streamResponse);

						DataContractJsonSerializer ser = new DataContractJsonSerializer(typeof(GetSpeechAutoTextsResponse));
						requestState.streamResponse.Position = 0;

						resultCommands = ser.ReadObject(requestState.streamResponse) as GetSpeechAutoTextsResponse;
						// Only SpeechCommands is taken from this second response; the auto-text
						// list read by the first request is kept as it is.
						resultAutoTexts.SpeechCommands = resultCommands.SpeechCommands;
						// result is assigned only on this success path, so every other outcome
						// returns null.
						result = new RestSelectAutoTextsResult(resultAutoTexts);
					}
					catch (Exception ex)
					{
						string errorDescription = String.Format("[Command Sharing] Error - RestAutoTextClient.SelectAutoTexts failed. '{0}' . Description: '{1}'. Source: {2}",
							ex.GetType().ToString(), ex.Message, ex.Source);

						DragonLog.Log(errorDescription);
						throw ex;
					}
				}
				else
				{
					DragonLog.Log("[Command Sharing] RestAutoTextClient.SelectAutoTexts - Request to get auto-texts failed.");
				}
			}

			return result;
		}

		/// <summary>
		/// Plain-text body of an auto-text or, when isAutoText is false, of a command.
		/// </summary>
		public string GetAutoTextTxtContents(int nUID, bool isAutoText)
		{
			return _getAutoTextContents(nUID, "text", isAutoText);
		}

		/// <summary>
		/// RTF body of an auto-text or, when isAutoText is false, of a command.
		/// </summary>
		public string GetAutoTextRtfContents(int nUID, bool isAutoText)
		{
			return _getAutoTextContents(nUID, "rtf", isAutoText);
		}

		/// <summary>
		/// Picks the AutoTexts or Commands collection by isAutoText and asks for the body in the
		/// given format. Auto-text bodies arrive as Base64 and are decoded as UTF-8; for example
		/// "SGk=" gives bytes 0x48 0x69, the text "Hi". Command bodies are returned untouched. A
		/// failed request is logged and yields an empty string rather than an exception.
		/// </summary>
		private string _getAutoTextContents(int nUID, string strFormat, bool isAutoText)
		{
			string strContents = string.Empty;

			string request = "";

			if (isAutoText)
			{
				request = String.Format("https://{0}/NMS/Application/DragonMedical/SpeechObjectsSvc/v1/AutoTexts/{1}/Body?format={2}", RestComm.ServerAddress, nUID, strFormat);
			}
			else
			{
				request = String.Format("https://{0}/NMS/Application/DragonMedical/SpeechObjectsSvc/v1/Commands/{1}/Body?format={2}", RestComm.ServerAddress, nUID, strFormat);
			}

			using (MyRequestState requestState = RestComm.SendRequest(request, IsMessageVerbose: true))
			{
				if (MyRequestState.Succeeded(requestState))
				{
					RestComm.PrintJSON(requestState.streamResponse);

					// Body replies use their own contract, whose Body is a string for both
					// collections.
					DataContractJsonSerializer ser = new DataContractJsonSerializer(typeof(GetSpeechAutoTextBodyResponse));
					requestState.streamResponse.Position = 0;

					GetSpeechAutoTextBodyResponse resultAutoTextBody = ser.ReadObject(requestState.streamResponse) as GetSpeechAutoTextBodyResponse;

					if (isAutoText)
					{
						// Mirrors the auto-text create and update paths, which store bodies as
						// Base64 of UTF-8 bytes.
						byte[] vs = Convert.FromBase64String(resultAutoTextBody.Body);
						strContents = System.Text.Encoding.UTF8.GetString(vs);
					}
					else
					{
						// The command create and update paths send bodies as raw strings, so no
						// decoding is applied.
						strContents = resultAutoTextBody.Body;
					}
				}
				else
				{
					string failMessage = String.Format("[Command Sharing] Error - RestAutoTextClient._getAutoTextContents failed to get '{0}' contents for auto-text {1}.", strFormat, nUID);

					DragonLog.Log(failMessage);
				}
			}

			return strContents;
		}

		/// <summary>
		/// Reserved2 holds the server UID: zero routes to a create, and any other value routes to
		/// an update of that UID. ECA and MKTARGET_CB items go to the command helpers and
		/// TEXT_AND_GRAPHICS items to the auto-text helpers. Any other command type leaves hr at
		/// E_FAIL, so the call throws.
		/// </summary>
		public void SaveAutoText(IMyCommandItem item)
		{
			long hr = E_FAIL;

			if (item.Contents.CommandType == MyCommandContentsType.MCONTENTS_TYPE_ECA || item.Contents.CommandType == MyCommandContentsType.MCONTENTS_TYPE_MKTARGET_CB)
			{
				if (item.Contents.Reserved2 == 0)
				{
					hr = _CreateNonAutoText(item);
				}
				else
				{
					hr = _UpdateNonAutoText(item);
				}
			}
			else if (item.Contents.CommandType == MyCommandContentsType.MCONTENTS_TYPE_TEXT_AND_GRAPHICS)
			{
				if (item.Contents.Reserved2 == 0)
				{
					hr = _CreateAutoText(item);
				}
				else
				{
					hr = _UpdateAutoText(item);
				}
			}

			// Any nonzero code becomes an exception here, including the E_FAIL a helper returns
			// after catching its own exception. ThrowExceptionForHR maps known codes such as
			// E_INVALIDARG to matching .NET exception types and the rest to COMException.
			if (hr != 0)
			{
				// Passing IntPtr(-1) builds the exception from the code alone and ignores any
				// error information set on the thread.
				Marshal.ThrowExceptionForHR((int)hr, new IntPtr(-1));
			}
		}

		/// <summary>
		/// Serializes the item's recorded events into the XML command layout. It writes one action
		/// element per recorded event and one window element per command window, wrapped in a
		/// single Commands/Command/Contents chain with type ACTIONS and version 2.0. Returns an
		/// empty string when Events is null.
		/// </summary>
		private string GetRecordedCommandCreated(IMyCommandItem item)
		{
			string commandContents = string.Empty;

			if (item.Contents.Events != null)
			{
				// Added all the Actions...
				int iActions = item.Contents.Events.RecordedEventCount;
				MyCommandsCommandsCommandContentsAction[] actionListItems = new MyCommandsCommandsCommandContentsAction[iActions];

				int i = 0;
				// Every action field is written in its default string form, so the XML carries
				// text rather than typed values.
				for (i = 0; i < iActions; i++)
				{
					IMyCommandRecordedEvent action = item.Contents.Events.GetRecordedEvent(i);

					actionListItems[i] = new MyCommandsCommandsCommandContentsAction();
					actionListItems[i].type = string.Format("{0}", action.Type);
					actionListItems[i].time = string.Format("{0}", action.TimeStamp);
					actionListItems[i].x = string.Format("{0}", action.PointX);
					actionListItems[i].y = string.Format("{0}", action.PointY);
					actionListItems[i].window = string.Format("{0}", action.WindowIndex);
					actionListItems[i].key = string.Format("{0}", action.Key);
					actionListItems[i].wMMouse = string.Format("{0}", action.WMMouse);
				}

				// Added all the window descriptions...
				int iWindowsItems = item.Contents.Events.CommandWindowCount;
				MyCommandsCommandsCommandContentsWindowsWindow[] windowListItems = new MyCommandsCommandsCommandContentsWindowsWindow[iWindowsItems];

				// i is reused from the action loop and reset to zero here; the array length comes
				// from CommandWindowCount, so each index stays in range.
				for (i = 0; i < iWindowsItems; i++)
				{
					IMyCommandWindowDescription window = item.Contents.Events.GetCommandWindow(i);

					windowListItems[i] = new MyCommandsCommandsCommandContentsWindowsWindow();
					windowListItems[i].module = window.Module;
					windowListItems[i].company = window.Company;
					windowListItems[i].description = window.Description;
					windowListItems[i].caption = window.Caption;
					// PartialCaptions is written into the template element.
					windowListItems[i].template = window.PartialCaptions;
					windowListItems[i].@class = window.Class;
				}

				MyCommandsCommandsCommandContents[] commandsCommandsCommandContentsItems = new MyCommandsCommandsCommandContents[1];
				commandsCommandsCommandContentsItems[0] = new MyCommandsCommandsCommandContents();
				commandsCommandsCommandContentsItems[0].action = actionListItems;
				commandsCommandsCommandContentsItems[0].windows = windowListItems;
				commandsCommandsCommandContentsItems[0].type = "ACTIONS";

				MyCommandsCommandsCommand[] myCommands = new MyCommandsCommandsCommand[1];
				myCommands[0] = new MyCommandsCommandsCommand();
				myCommands[0].contents = commandsCommandsCommandContentsItems;
				myCommands[0].name = string.Empty;
				myCommands[0].group = string.Empty;
				// Name, group, enabled, states and description stay empty in this layout; only the
				// contents carry data.
				myCommands[0].enabled = string.Empty;
				myCommands[0].states = string.Empty;
				myCommands[0].description = string.Empty;

				MyCommandsCommands[] myCommandsCommands = new MyCommandsCommands[1];
				myCommandsCommands[0] = new MyCommandsCommands();
				myCommandsCommands[0].type = "Global";
				myCommandsCommands[0].Command = myCommands;

				MyCommands myCommandsContent = new MyCommands();

				myCommandsContent.Commands = myCommandsCommands;
				myCommandsContent.language = item.LanguageID;
				myCommandsContent.version = "2.0";

				// XmlSerializer builds its mapping from the runtime type. Indented output over a
				// StringWriter yields the whole document as one string.
				XmlSerializer serializer = new XmlSerializer(myCommandsContent.GetType());

				StringWriter textWriter = new StringWriter();
				XmlTextWriter xmlWriter = new XmlTextWriter(textWriter);

				xmlWriter.Formatting = Formatting.Indented;

				serializer.Serialize(xmlWriter, myCommandsContent);

				commandContents = textWriter.ToString();
			}

			return commandContents;
		}

		/// <summary>
		/// Converts the item's step-by-step action list into XML in the STEP schema, with one step
		/// element per action typed by a switch on ActionType. The steps sit under a single command
		/// of contents type STEP that is marked enabled. Returns an empty string when there are no
		/// actions. Both callers in this class check Actions for null before calling.
		/// </summary>
		private string GetStepByStepCommandCreated(IMyCommandItem item)
		{
			string commandContents = string.Empty;

			if (item.Contents.Actions.Count > 0)
			{
				// Added all the Actions...
				int iActions = item.Contents.Actions.Count;
				STEP.MyCommands stepInfo = new STEP.MyCommands();
				STEP.MyCommandsCommandsCommandContentsStep[] actionListItems = new STEP.MyCommandsCommandsCommandContentsStep[iActions];

				int i = 0;
				for (i = 0; i < iActions; i++)
				{
					// The element is created before the switch, so an action of type None, or of
					// any type not listed below, still yields a step with no type set.
					actionListItems[i] = new STEP.MyCommandsCommandsCommandContentsStep();
					IMyCommandAction action = item.Contents.Actions.Get(i);
					switch (action.ActionType)
					{
						case (int)MyCommandActionType.dmact_ActionType_None:
							{
								break;
							}

						// Key strokes, wait times and show-command values are written in their
						// default string form.
						case (int)MyCommandActionType.dmact_ActionType_Keystroke:
							{
								actionListItems[i].type = "key";
								actionListItems[i].value = string.Format("{0}", action.KeyStroke);
								break;
							}

						case (int)MyCommandActionType.dmact_ActionType_Execute:
							{
								actionListItems[i].type = "open";
								actionListItems[i].path = action.Path;
								actionListItems[i].args = action.Arguments;
								actionListItems[i].folder = action.Folder;
								actionListItems[i].run = string.Format("{0}", action.ShowCommand);
								break;
							}

						case (int)MyCommandActionType.dmact_ActionType_Wait:
							{
								actionListItems[i].type = "wait";
								actionListItems[i].value = string.Format("{0}", action.WaitTime);
								break;
							}

						case (int)MyCommandActionType.dmact_ActionType_MicStop:
							{
								actionListItems[i].type = "mic";
								actionListItems[i].value = "stop";
								break;
							}

						case (int)MyCommandActionType.dmact_ActionType_MicOn:
							{
								actionListItems[i].type = "mic";
								actionListItems[i].value = "on";
								break;
							}

						case (int)MyCommandActionType.dmact_ActionType_MicOff:
							{
								actionListItems[i].type = "mic";
								actionListItems[i].value = "off";
								break;
							}

						// Text and Send Keys actions carry their text in the path field, not in
						// value.
						case (int)MyCommandActionType.dmact_ActionType_PuralText:
							{
								actionListItems[i].type = "text";
								actionListItems[i].path = action.Text;
								break;
							}

						case (int)MyCommandActionType.dmact_ActionType_SendKeys:
							{
								actionListItems[i].type = "Send Keys";
								actionListItems[i].path = action.Text;
								break;
							}

						case (int)MyCommandActionType.dmact_ActionType_PlateModeOn:
							{
								actionListItems[i].type = "plateMode";
								actionListItems[i].value = "on";
								break;
							}
					}
				}

				STEP.MyCommandsCommandsCommandContents[] commandsCommandsCommandContentsItems = new STEP.MyCommandsCommandsCommandContents[1];
				commandsCommandsCommandContentsItems[0] = new STEP.MyCommandsCommandsCommandContents();
				commandsCommandsCommandContentsItems[0].step = actionListItems;
				commandsCommandsCommandContentsItems[0].type = "STEP";

				STEP.MyCommandsCommandsCommand[] myCommands = new STEP.MyCommandsCommandsCommand[1];
				myCommands[0] = new STEP.MyCommandsCommandsCommand();
				myCommands[0].contents = commandsCommandsCommandContentsItems;
				myCommands[0].description = item.Description;
				// Unlike the recorded layout, this command carries the item description and is
				// marked enabled.
				myCommands[0].enabled = "true";
				myCommands[0].group = string.Empty;
				myCommands[0].name = string.Empty;
				myCommands[0].states = string.Empty;

				STEP.MyCommandsCommands[] myCommandsCommands = new STEP.MyCommandsCommands[1];
				myCommandsCommands[0] = new STEP.MyCommandsCommands();
				myCommandsCommands[0].type = "global";
				myCommandsCommands[0].Command = myCommands;

				stepInfo.Commands = myCommandsCommands;

				stepInfo.version = "2.0";
				stepInfo.language = item.LanguageID;

				// Serialized the same way as the recorded layout, to one indented XML string.
				XmlSerializer serializer = new XmlSerializer(stepInfo.GetType());
				StringWriter textWriter = new StringWriter();
				XmlTextWriter xmlWriter = new XmlTextWriter(textWriter);
				xmlWriter.Formatting = Formatting.Indented;
				serializer.Serialize(xmlWriter, stepInfo);
				commandContents = textWriter.ToString();
			}

			return commandContents;
		}

		/// <summary>
		/// Creates a command by POSTing a JSON SpeechCommand. ECA items with an action list become
		/// step-by-step XML sent as text. MKTARGET_CB items send their rich text as rtf when it is
		/// non-empty, and their plain text otherwise. Returns 0 on success, TYPE_E_NAMECONFLICT or
		/// E_INVALIDARG for server codes 23 and 2, and E_FAIL for any other failure. Exceptions are
		/// logged here and not rethrown.
		/// </summary>
		public long _CreateNonAutoText(IMyCommandItem item)
		{
			long hr = E_FAIL;

			try
			{
				// The argument exception thrown here is caught by this method's own handler, so
				// the caller sees E_FAIL rather than the exception.
				if (null == item || string.IsNullOrEmpty(item.LanguageID))
				{
					DragonLog.Log(string.Format("[Command Sharing] Error: RestAutoTextClient._CreateNonAutoText() - item language ID is not set"));

					throw new ArgumentNullException();
				}

				string langID = item.LanguageID;

				string format = string.Empty;
				string commandContents = string.Empty;
				string speechCommandsType = string.Empty;

				if (null != item.Contents.Actions && item.Contents.CommandType == MyCommandContentsType.MCONTENTS_TYPE_ECA)
				{
					commandContents = GetStepByStepCommandCreated(item);
					format = "text";
					speechCommandsType = "DragonStepByStep";
				}
				else if (item.Contents.CommandType == MyCommandContentsType.MCONTENTS_TYPE_MKTARGET_CB)
				{
					if (null != item.Contents.RichText && item.Contents.RichText.Length > 0)
					{
						format = "rtf";
						commandContents = item.Contents.RichText;
					}
					else
					{
						format = "text";
						commandContents = item.Contents.Text;
					}

					speechCommandsType = "DragonAdvancedScripting";
				}

				// The spoken command text serves both as the Name and as the only alternate spoken
				// form.
				string commandName = item.Command;
				GetSpeechAutoTextsResponse.SpeechCommand speechCommandToCreate = new GetSpeechAutoTextsResponse.SpeechCommand();
				SpeechCommandName altSpeechCommandName = new SpeechCommandName();
				altSpeechCommandName.SpokenForm = commandName;
				speechCommandToCreate.AlternateNames = new List<SpeechCommandName>();
				speechCommandToCreate.AlternateNames.Add(altSpeechCommandName);
				speechCommandToCreate.Name = commandName;
				speechCommandToCreate.Body = commandContents;
				// Protected is true only when the PROTECTED bit is set in Flags; other flag bits
				// have no effect on it.
				speechCommandToCreate.Protected = ((item.Contents.Flags & MyCommandContentsFlags.MCONTENTS_FLAGS_PROTECTED) == MyCommandContentsFlags.MCONTENTS_FLAGS_PROTECTED);
				speechCommandToCreate.Description = item.Description;
				speechCommandToCreate.Locale = langID;
				// Application stays empty and the metadata list is sent empty.
				speechCommandToCreate.Application = string.Empty;
				speechCommandToCreate.MetaDataDictionary = new List<SpeechMetaData>();
				speechCommandToCreate.Type = speechCommandsType;

				using (MemoryStream ms = new MemoryStream())
				{
					DataContractJsonSerializer ser = new DataContractJsonSerializer(typeof(GetSpeechAutoTextsResponse.SpeechCommand));
					// The JSON is written into memory first because the whole stream is handed to
					// SendRequest as the request body.
					ser.WriteObject(ms, speechCommandToCreate);
					RestComm.PrintJSON(ms);
					// reset the pointer of the requestStream to the beginning, so that it can properly send the stream
					ms.Position = 0;

					// The body format travels as a query parameter, not inside the JSON.
					string request = String.Format("https://{0}/NMS/Application/DragonMedical/SpeechObjectsSvc/v1/Commands?format={1}", RestComm.ServerAddress, format);

					SendRequestParameters srp = new SendRequestParameters();
					srp.Request = request;
					srp.HTTPMethod = "POST";
					srp.HTTPContentType = "application/json";
					srp.RequestStream = ms;
					// These are the same two server codes that the switch below turns into
					// specific HRESULTs.
					srp.DoNotLogTheseNmsExceptions = new List<int>();
					srp.DoNotLogTheseNmsExceptions.Add(23); // Name already exists
					srp.DoNotLogTheseNmsExceptions.Add(2);  // Invalid Spoken form

					using (MyRequestState requestState = RestComm.SendRequest(srp))
					{
						if (MyRequestState.Failed(requestState))
						{
							// A failure without exception detail, or with any other code, leaves
							// hr at E_FAIL.
							if (null != requestState && null != requestState.NMSExceptionDetail)
							{
								switch (requestState.NMSExceptionDetail.ErrorCode)
								{
									case 23:
										{
											// Actual return value when name conflict: 'HRESULT: 0x8002802d TYPE_E_NAMECONFLICT (-2147319763)'
											// Name conflict returned from gRPC
											hr = TYPE_E_NAMECONFLICT;
											break;
										}

									case 2:
										{
											// Actual return value when spoken form is invalid: 'HRESULT: 0x80070057 E_INVALIDARG (-2147024809)'
											// Invalid spoken form returned from gRPC
											hr = E_INVALIDARG;
											break;
										}
								}
							}

							DragonLog.Log("[Command Sharing] Error: RestAutoTextClient._CreateNonAutoText() failed to save Non auto-text.");
						}
						else
						{
							RestComm.PrintJSON(requestState.streamResponse);
							DataContractJsonSerializer ser1 = new DataContractJsonSerializer(typeof(PostOrPutSpeechAutoTextResponse));
							requestState.streamResponse.Position = 0;

							PostOrPutSpeechAutoTextResponse resultAutoTextCreated = ser1.ReadObject(requestState.streamResponse) as PostOrPutSpeechAutoTextResponse;
							// Storing the new UID in Reserved2 makes the next SaveAutoText on this
							// item an update instead of a second create.
							item.Contents.Reserved2 = Convert.ToUInt32(resultAutoTextCreated.UID);
							// The server's touched time becomes the item's last-modified time,
							// which keeps it in step with the touchedSince filter used by
							// SelectAutoTexts.
							item.LastModifiedTime = resultAutoTextCreated.Touched;
							hr = 0;
						}
					}
				}
			}
			catch (Exception ex)
			{
				DragonLog.Log(string.Format("[Command Sharing] Error: RestAutoTextClient._CreateNonAutoText() - Description: '{0}'", ex.Message));
			}

			return hr;
		}

		/// <summary>
		/// Updates a command by reading the current server copy by UID and overwriting its body,
		/// first spoken form, protected flag, description and metadata. It then PUTs the copy to
		/// the My path of that UID. Name and any further alternate names come from the server copy,
		/// and type and locale are not set here. Returns 0 on success and E_FAIL on any failure;
		/// server error codes are not mapped.
		/// </summary>
		public long _UpdateNonAutoText(IMyCommandItem item)
		{
			// Cleared so that a later LastError read does not report an older failure; this method
			// never stores text in it.
			this._lastError = string.Empty;
			long hr = E_FAIL;

			try
			{
				if (null == item || string.IsNullOrEmpty(item.LanguageID))
				{
					DragonLog.Log(string.Format("[Command Sharing] Error: RestAutoTextClient._EditAutoText() - item language ID is not set"));

					throw new ArgumentNullException();
				}

				string langID = item.LanguageID;

				string format = string.Empty;
				string commandContents = string.Empty;
				string speechCommandsType = string.Empty;

				if (null != item.Contents.Actions && item.Contents.CommandType == MyCommandContentsType.MCONTENTS_TYPE_ECA)
				{
					commandContents = GetStepByStepCommandCreated(item);
					format = "text";
				}
				else if (item.Contents.CommandType == MyCommandContentsType.MCONTENTS_TYPE_MKTARGET_CB)
				{
					if (null != item.Contents.RichText && item.Contents.RichText.Length > 0)
					{
						format = "rtf";
						commandContents = item.Contents.RichText;
					}
					else
					{
						format = "text";
						commandContents = item.Contents.Text;
					}
				}

				string commandName = item.Command;

				// Reserved2 is cast to int for the lookup. If the GET fails this returns null and
				// the next line throws, which the catch turns into E_FAIL.
				PutSpeechNonAutoText speechCommandToEdit = _SelectNonAutoTextWithUid((int)item.Contents.Reserved2);

				speechCommandToEdit.Body = commandContents;

				SpeechCommandName altSpeechCommandName = new SpeechCommandName();
				altSpeechCommandName.SpokenForm = commandName;

				// Replaces only the first alternate name. The list from the server must hold at
				// least one entry, or this index throws and the call ends in E_FAIL.
				speechCommandToEdit.AlternateNames[0] = altSpeechCommandName;

				speechCommandToEdit.Protected = ((item.Contents.Flags & MyCommandContentsFlags.MCONTENTS_FLAGS_PROTECTED) == MyCommandContentsFlags.MCONTENTS_FLAGS_PROTECTED);
				speechCommandToEdit.Description = item.Description;
				// Metadata copied from the server is discarded and sent as an empty list.
				speechCommandToEdit.MetaDataDictionary = new List<SpeechMetaData>();

				using (MemoryStream ms = new MemoryStream())
				{
					DataContractJsonSerializer ser = new DataContractJsonSerializer(typeof(PutSpeechNonAutoText));
					ser.WriteObject(ms, speechCommandToEdit);
					RestComm.PrintJSON(ms);
					// reset the pointer of the requestStream to the beginning, so that it can properly send the stream
					ms.Position = 0;

					// Unlike the create path, this uses the SendRequest overload without a list of
					// expected server codes, so no code is singled out.
					string request = String.Format("https://{0}/NMS/Application/DragonMedical/SpeechObjectsSvc/v1/Commands/My/{1}?format={2}", RestComm.ServerAddress, item.Contents.Reserved2, format);
					using (MyRequestState requestState = RestComm.SendRequest(request, "PUT", "application/json", ms, IsMessageVerbose: true))
					{
						if (MyRequestState.Failed(requestState))
						{
							DragonLog.Log("[Command Sharing] Error: RestAutoTextClient._EditAutoText() failed to save auto-text.");
						}
						else
						{
							RestComm.PrintJSON(requestState.streamResponse);
							DataContractJsonSerializer ser1 = new DataContractJsonSerializer(typeof(PostOrPutSpeechAutoTextResponse));
							requestState.streamResponse.Position = 0;

							PostOrPutSpeechAutoTextResponse resultAutoTextCreated = ser1.ReadObject(requestState.streamResponse) as PostOrPutSpeechAutoTextResponse;
							// The UID in the reply is written back as returned, along with the new
							// touched time.
							item.Contents.Reserved2 = (uint)resultAutoTextCreated.UID;
							item.LastModifiedTime = resultAutoTextCreated.Touched;
							hr = 0;
						}
					}
				}
			}
			catch (Exception ex)
			{
				DragonLog.Log(string.Format("[Command Sharing] Error: RestAutoTextClient._UpdateAutoText() - Description: '{0}'", ex.Message));
			}

			return hr;
		}

		/// <summary>
		/// Creates an auto-text by POSTing a JSON SpeechAutoText. Its body value is the Base64 of
		/// the UTF-8 bytes of the rich text, or of the plain text when the rich text is empty, and
		/// format tells the server which one was sent. Error mapping matches the command create
		/// path: 0, TYPE_E_NAMECONFLICT, E_INVALIDARG or E_FAIL.
		/// </summary>
		public long _CreateAutoText(IMyCommandItem item)
		{
			this._lastError = string.Empty;
			long hr = E_FAIL;

			try
			{
				if (null == item || string.IsNullOrEmpty(item.LanguageID))
				{
					DragonLog.Log(string.Format("[Command Sharing] Error: RestAutoTextClient._CreateAutoText() - item language ID is not set"));

					throw new ArgumentNullException();
				}

				string langID = item.LanguageID;

				string format = string.Empty;
				string commandContents = string.Empty;
				if (item.Contents.RichText.Length > 0)
				{
					format = "rtf";
					commandContents = item.Contents.RichText;
				}
				else
				{
					format = "text";
					commandContents = item.Contents.Text;
				}

				string commandName = item.Command;
				GetSpeechAutoTextsResponse.SpeechAutoText autoTextToCreate = new GetSpeechAutoTextsResponse.SpeechAutoText();
				SpeechCommandName altCommandName = new SpeechCommandName();
				altCommandName.SpokenForm = commandName;
				autoTextToCreate.AlternateNames = new List<SpeechCommandName>();
				autoTextToCreate.AlternateNames.Add(altCommandName);
				autoTextToCreate.Name = commandName;
				autoTextToCreate.Body = new SpeechAutoTextBody();
				// For example, plain text "OK" becomes bytes 0x4F 0x4B and the value "T0s=", which
				// _getAutoTextContents decodes back.
				byte[] byteContents = System.Text.Encoding.UTF8.GetBytes(commandContents);
				autoTextToCreate.Body.Value = Convert.ToBase64String(byteContents);
				autoTextToCreate.Protected = ((item.Contents.Flags & MyCommandContentsFlags.MCONTENTS_FLAGS_PROTECTED) == MyCommandContentsFlags.MCONTENTS_FLAGS_PROTECTED);
				autoTextToCreate.Description = item.Description;
				autoTextToCreate.Locale = langID;
				autoTextToCreate.Application = string.Empty;
				autoTextToCreate.MetaDataDictionary = new List<SpeechMetaData>();

				using (MemoryStream ms = new MemoryStream())
				{
					DataContractJsonSerializer ser = new DataContractJsonSerializer(typeof(GetSpeechAutoTextsResponse.SpeechAutoText));
					ser.WriteObject(ms, autoTextToCreate);
					RestComm.PrintJSON(ms);
					// reset the pointer of the requestStream to the beginning, so that it can properly send the stream
					ms.Position = 0;

					string request = String.Format("https://{0}/NMS/Application/DragonMedical/SpeechObjectsSvc/v1/AutoTexts?format={1}", RestComm.ServerAddress, format);

					SendRequestParameters srp = new SendRequestParameters();
					srp.Request = request;
					srp.HTTPMethod = "POST";
					srp.HTTPContentType = "application/json";
					srp.RequestStream = ms;
					srp.DoNotLogTheseNmsExceptions = new List<int>();
					srp.DoNotLogTheseNmsExceptions.Add(23); // Name already exists
					srp.DoNotLogTheseNmsExceptions.Add(2);  // Invalid Spoken form

					using (MyRequestState requestState = RestComm.SendRequest(srp))
					{
						if (MyRequestState.Failed(requestState))
						{
							if (null != requestState && null != requestState.NMSExceptionDetail)
							{
								switch (requestState.NMSExceptionDetail.ErrorCode)
								{
									case 23:
										{
											// Actual return value when name conflict: 'HRESULT: 0x8002802d TYPE_E_NAMECONFLICT (-2147319763)'
											// Name conflict returned from gRPC
											hr = TYPE_E_NAMECONFLICT;
											break;
										}

									case 2:
										{
											// Actual return value when spoken form is invalid: 'HRESULT: 0x80070057 E_INVALIDARG (-2147024809)'
											// Invalid spoken form returned from gRPC
											hr = E_INVALIDARG;
											break;
										}
								}
							}

							DragonLog.Log("[Command Sharing] Error: RestAutoTextClient._CreateAutoText() failed to save auto-text.");
						}
						else
						{
							RestComm.PrintJSON(requestState.streamResponse);
							DataContractJsonSerializer ser1 = new DataContractJsonSerializer(typeof(PostOrPutSpeechAutoTextResponse));
							requestState.streamResponse.Position = 0;

							PostOrPutSpeechAutoTextResponse resultAutoTextCreated = ser1.ReadObject(requestState.streamResponse) as PostOrPutSpeechAutoTextResponse;
							// As with commands, storing the UID in Reserved2 turns the next save
							// of this item into an update.
							item.Contents.Reserved2 = Convert.ToUInt32(resultAutoTextCreated.UID);
							item.LastModifiedTime = resultAutoTextCreated.Touched;
							hr = 0;
						}
					}
				}
			}
			catch (Exception ex)
			{
				DragonLog.Log(string.Format("[Command Sharing] Error: RestAutoTextClient._CreateAutoText() - Description: '{0}'", ex.Message));
			}

			return hr;
		}

		/// <summary>
		/// Updates an auto-text by reading the server copy for Reserved2's UID. It replaces the
		/// body with a fresh Base64 value and sets the first spoken form, protected flag and
		/// description, then empties the metadata and PUTs the copy to the My path of that UID.
		/// Returns 0 on success and E_FAIL on any failure, including a failed read of the current
		/// copy.
		/// </summary>
		public long _UpdateAutoText(IMyCommandItem item)
		{
			this._lastError = string.Empty;
			long hr = E_FAIL;

			try
			{
				if (null == item || string.IsNullOrEmpty(item.LanguageID))
				{
					DragonLog.Log(string.Format("[Command Sharing] Error: RestAutoTextClient._EditAutoText() - item language ID is not set"));

					throw new ArgumentNullException();
				}

				string langID = item.LanguageID;

				string format = string.Empty;
				string commandContents = string.Empty;
				if (item.Contents.RichText.Length > 0)
				{
					format = "rtf";
					commandContents = item.Contents.RichText;
				}
				else
				{
					format = "text";
					commandContents = item.Contents.Text;
				}

				string commandName = item.Command;

				PutSpeechAutoText autoTextToEdit = _SelectAutoTextWithUid((int)item.Contents.Reserved2);
				// _SelectAutoTextWithUid does not copy a body from the server, so a new body
				// object is built here every time.
				autoTextToEdit.Body = new SpeechAutoTextBody();
				byte[] byteContents = System.Text.Encoding.UTF8.GetBytes(commandContents);
				autoTextToEdit.Body.Value = Convert.ToBase64String(byteContents);

				SpeechCommandName altCommandName = new SpeechCommandName();
				altCommandName.SpokenForm = commandName;

				// Only the first alternate name is replaced; any further ones from the server copy
				// are sent back unchanged. An empty list makes this index throw, ending in E_FAIL.
				autoTextToEdit.AlternateNames[0] = altCommandName;

				autoTextToEdit.Protected = ((item.Contents.Flags & MyCommandContentsFlags.MCONTENTS_FLAGS_PROTECTED) == MyCommandContentsFlags.MCONTENTS_FLAGS_PROTECTED);
				autoTextToEdit.Description = item.Description;
				autoTextToEdit.MetaDataDictionary = new List<SpeechMetaData>();

				using (MemoryStream ms = new MemoryStream())
				{
					DataContractJsonSerializer ser = new DataContractJsonSerializer(typeof(PutSpeechAutoText));
					ser.WriteObject(ms, autoTextToEdit);
					RestComm.PrintJSON(ms);
					// reset the pointer of the requestStream to the beginning, so that it can properly send the stream
					ms.Position = 0;

					string request = String.Format("https://{0}/NMS/Application/DragonMedical/SpeechObjectsSvc/v1/AutoTexts/My/{1}?format={2}", RestComm.ServerAddress, item.Contents.Reserved2, format);
					using (MyRequestState requestState = RestComm.SendRequest(request, "PUT", "application/json", ms, IsMessageVerbose: true))
					{
						if (MyRequestState.Failed(requestState))
						{
							DragonLog.Log("[Command Sharing] Error: RestAutoTextClient._EditAutoText() failed to save auto-text.");
						}
						else
						{
							RestComm.PrintJSON(requestState.streamResponse);
							DataContractJsonSerializer ser1 = new DataContractJsonSerializer(typeof(PostOrPutSpeechAutoTextResponse));
							requestState.streamResponse.Position = 0;

							PostOrPutSpeechAutoTextResponse resultAutoTextCreated = ser1.ReadObject(requestState.streamResponse) as PostOrPutSpeechAutoTextResponse;
							item.Contents.Reserved2 = (uint)resultAutoTextCreated.UID;
							item.LastModifiedTime = resultAutoTextCreated.Touched;
							hr = 0;
						}
					}
				}
			}
			catch (Exception ex)
			{
				DragonLog.Log(string.Format("[Command Sharing] Error: RestAutoTextClient._UpdateAutoText() - Description: '{0}'", ex.Message));
			}

			return hr;
		}

		/// <summary>
		/// GETs one auto-text by UID and copies its alternate names, description, metadata, name
		/// and protected flag into a new PutSpeechAutoText. Body and disabled state stay at their
		/// defaults for the caller to fill. Returns null when the request fails; a parse failure is
		/// logged and rethrown.
		/// </summary>
		private PutSpeechAutoText _SelectAutoTextWithUid(int UID)
		{
			PutSpeechAutoText resultAutoText = null;

			string request = string.Format("https://{0}/NMS/Application/DragonMedical/SpeechObjectsSvc/v1/AutoTexts/{1}", RestComm.ServerAddress, UID);
			using (MyRequestState requestState = RestComm.SendRequest(request, IsMessageVerbose: true))
			{
				if (MyRequestState.Succeeded(requestState))
				{
					try
					{
						RestComm.PrintJSON(requestState.streamResponse);

						DataContractJsonSerializer ser = new DataContractJsonSerializer(typeof(GetSpeechAutoTextsResponse.SpeechAutoText));
						requestState.streamResponse.Position = 0;

						GetSpeechAutoTextsResponse.SpeechAutoText resultRestAutoText = ser.ReadObject(requestState.streamResponse) as GetSpeechAutoTextsResponse.SpeechAutoText;

						resultAutoText = new PutSpeechAutoText();
						resultAutoText.AlternateNames = resultRestAutoText.AlternateNames;
						resultAutoText.Description = resultRestAutoText.Description;
						resultAutoText.MetaDataDictionary = resultRestAutoText.MetaDataDictionary;
						resultAutoText.Name = resultRestAutoText.Name;
						resultAutoText.Protected = resultRestAutoText.Protected;
					}
					catch (Exception ex)
					{
						string errorDescription = String.Format("[Command Sharing] Error - RestAutoTextClient._SelectAutoTextWithUid() failed. '{0}' . Description: '{1}'. Source: {2}",
							ex.GetType().ToString(), ex.Message, ex.Source);

						DragonLog.Log(errorDescription);
						throw ex;
					}
				}
				else
				{
					DragonLog.Log("[Command Sharing] RestAutoTextClient._SelectAutoTextWithUid() - Request to get auto-texts failed.");
				}
			}

			return resultAutoText;
		}

		/// <summary>
		/// Command counterpart of _SelectAutoTextWithUid. It reads from the Commands collection and
		/// returns a PutSpeechNonAutoText with the same five fields copied.
		/// </summary>
		private PutSpeechNonAutoText _SelectNonAutoTextWithUid(int UID)
		{
			PutSpeechNonAutoText resultNonAutoText = null;

			string request = string.Format("https://{0}/NMS/Application/DragonMedical/SpeechObjectsSvc/v1/Commands/{1}", RestComm.ServerAddress, UID);
			using (MyRequestState requestState = RestComm.SendRequest(request, IsMessageVerbose: true))
			{
				if (MyRequestState.Succeeded(requestState))
				{
					try
					{
						RestComm.PrintJSON(requestState.streamResponse);

						DataContractJsonSerializer ser = new DataContractJsonSerializer(typeof(GetSpeechAutoTextsResponse.SpeechCommand));
						requestState.streamResponse.Position = 0;

						GetSpeechAutoTextsResponse.SpeechCommand resultRestNonAutoText = ser.ReadObject(requestState.streamResponse) as GetSpeechAutoTextsResponse.SpeechCommand;

						resultNonAutoText = new PutSpeechNonAutoText();
						resultNonAutoText.AlternateNames = resultRestNonAutoText.AlternateNames;
						resultNonAutoText.Description = resultRestNonAutoText.Description;
						resultNonAutoText.MetaDataDictionary = resultRestNonAutoText.MetaDataDictionary;
						resultNonAutoText.Name = resultRestNonAutoText.Name;
						resultNonAutoText.Protected = resultRestNonAutoText.Protected;
					}
					catch (Exception ex)
					{
						string errorDescription = String.Format("[Command Sharing] Error - RestAutoTextClient._SelectNonAutoTextWithUid() failed. '{0}' . Description: '{1}'. Source: {2}",
							ex.GetType().ToString(), ex.Message, ex.Source);

						DragonLog.Log(errorDescription);
						throw ex;
					}
				}
				else
				{
					DragonLog.Log("[Command Sharing] RestAutoTextClient._SelectNonAutoTextWithUid() - Request to get Non auto-texts failed.");
				}
			}

			return resultNonAutoText;
		}

		/// <summary>
		/// Removes an auto-text by disabling it: it PUTs a PutSpeechAutoText with Disabled set to
		/// true to the My path of the UID, with an empty format parameter. A zero UID is rejected
		/// with ArgumentException. A failed request is only logged. Exceptions are stored in
		/// LastError and rethrown.
		/// </summary>
		public void RemoveAutoText(int nUID)
		{
			try
			{
				this._lastError = string.Empty;

				if (nUID == 0)
				{
					DragonLog.Log(string.Format("[Command Sharing] Error: RestAutoTextClient.RemoveAutoText() - item language ID is not set"));

					throw new ArgumentException();
				}

				// Every field other than Disabled stays at its default in the JSON sent.
				PutSpeechAutoText resultToRemove = new PutSpeechAutoText();
				resultToRemove.Disabled = false;
				resultToRemove.Disabled = true;

				using (MemoryStream ms = new MemoryStream())
				{
					DataContractJsonSerializer ser = new DataContractJsonSerializer(typeof(PutSpeechAutoText));
					ser.WriteObject(ms, resultToRemove);
					RestComm.PrintJSON(ms);
					// reset the pointer of the requestStream to the beginning, so that it can properly send the stream
					ms.Position = 0;

					// format is filled with an empty string, so the query ends in format= with no
					// value.
					string request = String.Format("https://{0}/NMS/Application/DragonMedical/SpeechObjectsSvc/v1/AutoTexts/My/{1}?format={2}", RestComm.ServerAddress, nUID, string.Empty);
					using (MyRequestState requestState = RestComm.SendRequest(request, "PUT", "application/json", ms, IsMessageVerbose: true))
					{
						if (MyRequestState.Failed(requestState))
						{
							DragonLog.Log("[Command Sharing] Error: RestAutoTextClient.RemoveAutoText() failed to remove the auto-text.");
						}
						else
						{
							RestComm.PrintJSON(requestState.streamResponse);
						}
					}
				}
			}
			catch (Exception ex)
			{
				this._lastError = ex.ToString();
				// A bare throw keeps the original stack trace after LastError has captured the
				// full exception text.
				throw;
			}
		}

		/// <summary>
		/// Command counterpart of RemoveAutoText: it targets the Commands collection with a
		/// PutSpeechNonAutoText, and zero-UID checking, logging and LastError handling work the
		/// same way.
		/// </summary>
		public void RemoveKnownCommand(int nUID)
		{
			try
			{
				this._lastError = string.Empty;

				if (nUID == 0)
				{
					DragonLog.Log(string.Format("[Command Sharing] Error: RestAutoTextClient.RemoveKnownCommand() - item language ID is not set"));

					throw new ArgumentException();
				}

				PutSpeechNonAutoText resultToRemove = new PutSpeechNonAutoText();
				resultToRemove.Disabled = false;
				resultToRemove.Disabled = true;

				using (MemoryStream ms = new MemoryStream())
				{
					DataContractJsonSerializer ser = new DataContractJsonSerializer(typeof(PutSpeechNonAutoText));
					ser.WriteObject(ms, resultToRemove);
					RestComm.PrintJSON(ms);
					// reset the pointer of the requestStream to the beginning, so that it can properly send the stream
					ms.Position = 0;

					string request = String.Format("https://{0}/NMS/Application/DragonMedical/SpeechObjectsSvc/v1/Commands/My/{1}?format={2}", RestComm.ServerAddress, nUID, string.Empty);
					using (MyRequestState requestState = RestComm.SendRequest(request, "PUT", "application/json", ms, IsMessageVerbose: true))
					{
						if (MyRequestState.Failed(requestState))
						{
							DragonLog.Log("[Command Sharing] Error: RestAutoTextClient.RemoveKnownCommand() failed to remove the non-auto-text.");
						}
						else
						{
							RestComm.PrintJSON(requestState.streamResponse);
						}
					}
				}
			}
			catch (Exception ex)
			{
				this._lastError = ex.ToString();
				throw;
			}
		}

		/// <summary>
		/// Only the two remove methods store text here, namely the full ToString of a caught
		/// exception. Every create, update and remove method except _CreateNonAutoText resets it to
		/// empty at the start.
		/// </summary>
		public string LastError
		{
			get
			{
				return this._lastError;
			}
		}

		/// <summary>
		/// Format pattern that wraps its argument in an XML CDATA section via String.Format.
		/// </summary>
		public const string _XMLF_CDATA = "<![CDATA[{0}]]>";
		private string _lastError = string.Empty;
		/// <summary>
		/// Parsed once per instance at construction from the service manager's product GUID string.
		/// The Guid constructor throws FormatException if that string is not a valid GUID, which
		/// makes construction fail.
		/// </summary>
		private Guid _productGUID = new Guid(NmsSvcMgr.Instance.GetProductGuidString());
	}
}
