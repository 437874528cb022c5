using CalvoVo.Classes;
using Microsoft.Office.Interop.Word;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using TOAAddInGlobals;
using TOAAddInGlobals.DALModels;
using TOAAddInGlobals.Interfaces;
using TOAAddInGlobals.Models;
using TOADAL;
using WellaRio.Processing;

namespace GarlaDor.Classes
{
    /// <summary>
    /// The add-in's processing for one document: its shared state (Common), its document
    /// operations (Global), the rule book's state classes and the find that fills them.
    /// </summary>
    public partial class TOAProcessing
    {
        #region Instances

        private static readonly Dictionary<string, TOAProcessing> m_Instances = new Dictionary<string, TOAProcessing>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// The id of the document Word shows (its full name).
        /// </summary>
        public static string ActiveDocumentId { get; set; } = "";

        /// <summary>
        /// The processing object of a document, or null when it has none.
        /// </summary>
        public static TOAProcessing GetInstance(string documentId)
        {
            return documentId != null && m_Instances.TryGetValue(documentId, out var processing) ? processing : null;
        }

        #endregion

        #region Private Members

        /// <summary>
        /// The name of the document variable that holds the document data.
        /// </summary>
        private const string DocumentDataVariable = "TOADocumentData";

        /// <summary>
        /// The categories the reference database has expressions for, in the order they are found.
        /// </summary>
        private static readonly AuthorityType[] m_FindOrder =
        {
            AuthorityType.FederalCases, AuthorityType.StateCases, AuthorityType.ConstitutionalProvisions,
            AuthorityType.FederalStatutes, AuthorityType.StateStatutes, AuthorityType.FederalRules, AuthorityType.StateRules,
            AuthorityType.Regulations, AuthorityType.Treatises, AuthorityType.OtherAuthorities
        };

        /// <summary>
        /// An "Id." citation, with its pin cite: "Id.", "Id. at 153".
        /// </summary>
        private const string IdPattern = @"\b[Ii]d\.(?: at \d+(?:[-\u2013]\d+)?)?";

        private IStateCaseAuthority m_StateCases;
        private IStateStatuteAuthority m_StateStatutes;
        private IStateRuleAuthority m_StateRules;

        #endregion

        #region Constructor

        /// <summary>
        /// Creates the processing object of a document and makes it the active one.
        /// </summary>
        public TOAProcessing(Application application, Document document)
        {
            Common = new TOACommon { Application = application, Document = document };
            Global = new TOAGlobal(Common);
            CiteAuthority = new CiteAuthority(this);
            DocumentId = document.FullName;

            LoadDocumentData();
            InitializeAuthorityList();
            // The case viewer may be shown before the pane: it lists the data sources' cases from Show All.
            Global.RefreshAuthorityDataSources();
            Common.SelectedTabPage.TabPage = TabPageType.Authority;

            m_Instances[DocumentId] = this;
            ActiveDocumentId = DocumentId;
        }

        #endregion

        #region Properties

        public string DocumentId { get; }
        public TOACommon Common { get; }
        public TOAGlobal Global { get; }
        public CiteAuthority CiteAuthority { get; }

        private TOADataAccessLayer DAL => TOADataAccessLayer.Instance;

        #endregion

        #region Find

        /// <summary>
        /// Finds the authorities cited in the document with the rule book's expressions, marks
        /// them and fills the data sources. Text already marked is not marked again.
        /// </summary>
        public async Task<StatusCode> FindAuthorities()
        {
            LogMessage(nameof(FindAuthorities));
            try
            {
                await DAL.SetCommon(Common).ConfigureAwait(false);
                CreateStateClasses();

                foreach (AuthorityType authorityType in m_FindOrder)
                {
                    string pattern = RegularExpression(authorityType);
                    if (string.IsNullOrWhiteSpace(pattern)) continue;

                    List<TextFragment> fragments = Global.ScanDocumentText(pattern).Where(fragment => !IsMarked(fragment)).ToList();
                    if (fragments.Count == 0) continue;

                    fragments.ForEach(fragment => ReadGroups(fragment, authorityType));
                    if (!TOAGlobal.IsCaseAuthority(authorityType))
                    {
                        new NormalizeCitation(Global).NormalizeCitations(fragments);
                    }
                    CiteAuthority.CreateIdentifierList(fragments, authorityType);
                }
                if (Common.DocumentData.EnableIdProcessing)
                {
                    FindIdCitations();
                }

                SetAuthoritiesExistFlags();
                Global.RefreshAuthorityDataSources();
                SaveDocumentData();
                return StatusCode.Success;
            }
            catch (Exception ex)
            {
                LogMessage(nameof(FindAuthorities), ex);
                return StatusCode.Error;
            }
        }

        /// <summary>
        /// Takes each "Id." citation as an occurrence of the authority cited last before it, when
        /// that citation ends within the lookup range (in words) before it. The marks go in from
        /// the end, so that no mark moves a position that is still to be marked.
        /// </summary>
        private void FindIdCitations()
        {
            var cited = Common.DocumentData.Result.SelectMany(record => record.Occurrences, (record, occurrence) => (end: MarkedRange(occurrence).End, record)).ToList();
            var ids = new List<(TextFragment fragment, IdentifierResult record)>();
            foreach (TextFragment fragment in Global.ScanDocumentText(IdPattern).Where(fragment => !IsMarked(fragment)))
            {
                var last = cited.Where(item => item.end <= fragment.StartRange).OrderBy(item => item.end).LastOrDefault();
                if (last.record == null || last.record.AuthorityRemoved ||
                    Regex.Matches(Common.Document.Range(last.end, fragment.StartRange).Text, @"\S*\w\S*").Count > Common.DocumentData.IdLookUpRange) continue;
                fragment.IdGUID = Guid.NewGuid().ToString();
                fragment.Identifier = last.record.Identifier;
                cited.Add((fragment.EndRange, last.record));
                ids.Add((fragment, last.record));
            }
            ids.Reverse();
            ids.ForEach(id => CiteAuthority.CreateIdentifierList(new List<TextFragment> { id.fragment }, id.record.AuthorityType));
        }

        /// <summary>
        /// The rule book's expression for a category: the state's where it has one, else the
        /// federal one.
        /// </summary>
        private string RegularExpression(AuthorityType authorityType)
        {
            DAL.RegularExpressionTable.ClearExecutionStack();
            return DAL.RegularExpressionTable.SelectRegExByCode(AuthorityMode.All, Math.Max(Common.StateCode, 0), 0, (int)authorityType);
        }

        /// <summary>
        /// True when the text overlaps a citation the add-in has already marked: where its
        /// bookmark now is, or where a removed citation was.
        /// </summary>
        private bool IsMarked(TextFragment fragment)
        {
            return Common.DocumentData.Result.SelectMany(record => record.Occurrences).Any(occurrence =>
            {
                var (start, end) = MarkedRange(occurrence);
                return occurrence.StoryType == fragment.StoryType && start < fragment.EndRange && end > fragment.StartRange;
            });
        }

        /// <summary>
        /// Where an occurrence stands now: its bookmark's range, or where it was found when it has
        /// no bookmark.
        /// </summary>
        private (int Start, int End) MarkedRange(Occurrence occurrence)
        {
            string name = Global.BookmarkName(BookmarkType.All, occurrence.AuthorityType, occurrence.BookmarkNumber);
            if (!Common.Document.Bookmarks.Exists(name)) return (occurrence.StartRange, occurrence.EndRange);
            Range range = Common.Document.Bookmarks[name].Range;
            return (range.Start, range.End);
        }

        /// <summary>
        /// Fills a fragment from the expression's named groups: the case name, the cite, the
        /// court, the year and the subsequent history.
        /// </summary>
        private static void ReadGroups(TextFragment fragment, AuthorityType authorityType)
        {
            Match match = fragment.FragmentRegEx;
            string group(string name) => match.Groups[name].Success ? match.Groups[name].Value.Trim() : "";

            fragment.AuthorityType = authorityType;
            fragment.IdGUID = Guid.NewGuid().ToString();
            fragment.Court = group("Court");
            fragment.Date = group("Date");
            fragment.PetitionHistory = group("PetitionHistory");

            if (TOAGlobal.IsCaseAuthority(authorityType))
            {
                // The title ends before the first subsequent history, unless that history sits
                // inside the court's parenthetical.
                string citation = match.Value;
                if (fragment.PetitionHistory.Length > 0)
                {
                    string beforeHistory = citation.Substring(0, match.Groups["PetitionHistory"].Captures[0].Index - match.Index);
                    if (beforeHistory.Count(c => c == '(') == beforeHistory.Count(c => c == ')'))
                    {
                        citation = beforeHistory;
                    }
                }
                fragment.Title = citation.Trim().TrimEnd(',').Trim();
                fragment.ShortAuthorityName = group("Title");
                fragment.LongAuthorityName = fragment.Title;
                string cite = string.Join(" ", new[] { group("Volume"), group("Reporter"), group("Page") }.Where(part => part.Length > 0));
                fragment.Identifier = cite.Length > 0 ? cite : fragment.Title;
                fragment.CaseType = group("Reporter").Length > 0 ? CaseType.Published : CaseType.Docket;
                fragment.Authorities = new List<Authority>
                {
                    new Authority
                    {
                        AsCited = fragment.Title, RawText = fragment.Title, CleanText = fragment.Identifier, LookupText = fragment.Identifier,
                        ParsedVolume = group("Volume"), ParsedReporter = group("Reporter"), FirstPage = group("Page"), DocPage = group("Pin")
                    }
                };
            }
        }

        /// <summary>
        /// Creates the state classes of the rule book's state (the template classes for a state
        /// that has none); the case class sets the state's validation steps.
        /// </summary>
        private void CreateStateClasses()
        {
            StateRecord stateRecord = DAL.StateTable.SelectByStateCode(Common.StateCode) ?? new StateRecord();
            m_StateCases = (IStateCaseAuthority)CreateStateClass(stateRecord, "Cases");
            m_StateStatutes = (IStateStatuteAuthority)CreateStateClass(stateRecord, "Statutes");
            m_StateRules = (IStateRuleAuthority)CreateStateClass(stateRecord, "Rules");
        }

        private object CreateStateClass(StateRecord stateRecord, string kind)
        {
            Type type = typeof(NormalizeCitation).Assembly.GetType($"CalvoVo.Classes.States.{stateRecord.StateAbbreviation}{kind}")
                ?? typeof(NormalizeCitation).Assembly.GetType($"CalvoVo.Classes.States.Default{kind}");
            return Activator.CreateInstance(type, Global, stateRecord);
        }

        /// <summary>
        /// Runs the rule book state's petition-history step for a case.
        /// </summary>
        internal void PetitionHistory(TextFragment fragment, IdentifierResult identifierResult)
        {
            if (m_StateCases == null) CreateStateClasses();
            m_StateCases.PetitionHistory(fragment, identifierResult);
        }

        #endregion

        #region Rule book

        /// <summary>
        /// Chooses the rule book: stores the state in the settings and switches the state
        /// options, so the next find uses that state's expressions and classes.
        /// </summary>
        public async Task SetRuleBook(int stateCode)
        {
            await DAL.SetCommon(Common).ConfigureAwait(false);
            await DAL.UpdateStateOptionData(stateCode).ConfigureAwait(false);
            CreateStateClasses();
        }

        #endregion

        #region Authorities

        /// <summary>
        /// Adds the text selected in Word as a manual citation: of the authority with the given
        /// IdGUID, or of a new authority of the selected type when it is blank.
        /// </summary>
        public bool AddManualAuthority(CaseType caseType, string idGuid)
        {
            LogMessage(nameof(AddManualAuthority));
            try
            {
                Range range = Common.Application.Selection.Range;
                string text = range.Text?.Trim() ?? "";
                if (text.Length < 2) return false;

                IdentifierResult parent = Common.DocumentData.Result.Find(record => TOAGlobal.CompareString(record.IdGUID, idGuid));
                AuthorityType authorityType = parent?.AuthorityType ?? Common.SelectedAuthorityType;
                if (!TOAGlobal.IsValidAuthorityType(authorityType)) return false;

                var fragment = new TextFragment
                {
                    Title = text,
                    Identifier = parent?.Identifier ?? text,
                    AuthorityType = authorityType,
                    CaseType = caseType,
                    StartRange = range.Start,
                    EndRange = range.End,
                    StoryType = range.StoryType,
                    IdGUID = Guid.NewGuid().ToString()
                };
                CiteAuthority.CreateIdentifierList(new List<TextFragment> { fragment }, authorityType, true);
                SaveDocumentData();
                return true;
            }
            catch (Exception ex)
            {
                LogMessage(nameof(AddManualAuthority), ex);
                return false;
            }
        }

        /// <summary>
        /// Takes every mark of the add-in out of the document (bookmarks, TA fields, highlights)
        /// and clears the document's authorities, so the next find starts anew.
        /// </summary>
        public void ResetAuthorities()
        {
            LogMessage(nameof(ResetAuthorities));
            Document document = Common.Document;
            foreach (Bookmark bookmark in document.Bookmarks.Cast<Bookmark>().Where(item => TOAGlobal.IsTOABookmark(item.Name)).ToList())
            {
                bookmark.Range.Font.Color = WdColor.wdColorAutomatic;
                bookmark.Delete();
            }
            foreach (Field field in document.Fields.Cast<Field>().Where(item => item.Type == WdFieldType.wdFieldTOAEntry).ToList())
            {
                field.Delete();
            }
            Global.DocumentBookmarks.Clear();
            Common.DocumentData.Result.Clear();
            Common.DocumentData.RemovedResult.Clear();
            SetAuthoritiesExistFlags();
            Global.RefreshAuthorityDataSources();
            SaveDocumentData();
        }

        /// <summary>
        /// Marks in the authority list which types have citations that are not removed.
        /// </summary>
        public void SetAuthoritiesExistFlags()
        {
            foreach (AuthorityListData item in Common.AuthorityList)
            {
                item.DataExists = Common.GetAuthorityExists(item.AuthorityType);
            }
        }

        /// <summary>
        /// Fills the authority list (the categories and their order) from the document's names.
        /// </summary>
        private void InitializeAuthorityList()
        {
            if (Common.DocumentData.AuthorityOrder.Count == 0)
            {
                Common.DocumentData.AuthorityOrder.AddRange(Enum.GetValues(typeof(AuthorityType)).Cast<AuthorityType>().Where(TOAGlobal.IsValidAuthorityType));
            }

            // Word has 16 categories, so the list holds the first 16 types of the order.
            Common.AuthorityList.Clear();
            foreach (AuthorityType authorityType in Common.DocumentData.AuthorityOrder.Take(TOACommon.MaxCategoryIndex))
            {
                var name = Common.DocumentData.AuthorityNames.Find(item => item.AuthorityType == authorityType);
                string description = name?.TabTitle ?? TOAGlobal.DefaultAuthorityDescription(authorityType);
                Common.AuthorityList.Add(new AuthorityListData(authorityType, description, name?.TabName ?? $"Authority{authorityType}", false, true)
                {
                    Selected = authorityType <= AuthorityType.ConstitutionalProvisions
                });
            }
            if (Common.SelectedAuthorityType == AuthorityType.None)
            {
                Common.SelectedAuthorityType = Common.AuthorityList[0].AuthorityType;
            }
            SetAuthoritiesExistFlags();
        }

        #endregion

        #region Ribbon

        /// <summary>
        /// The state of the ribbon's controls for this document.
        /// </summary>
        public RibbonState RibbonState { get; } = new RibbonState();

        /// <summary>
        /// Raised when the ribbon state changed, for the ribbon to redraw.
        /// </summary>
        public event Action RibbonChanged;

        /// <summary>
        /// Sets the ribbon state from the licence and the document: without a licence only the
        /// account controls are enabled.
        /// </summary>
        public void RibbonControlState()
        {
            bool licensed = Common.IsAuthorized;
            bool found = Common.DocumentData.Result.Count > 0;
            bool cases = Common.DocumentData.Result.Exists(record => TOAGlobal.IsCaseAuthority(record.AuthorityType) && !record.AuthorityRemoved);

            RibbonState.RuleBook = Math.Max(Common.StateCode, 0);
            RibbonState.FindEnabled = licensed;
            RibbonState.SelectRuleBookEnabled = RibbonState.RuleBookEnabled = licensed;
            RibbonState.ReviewEnabled = RibbonState.ResetEnabled = licensed && found;
            RibbonState.ConfirmCaseEnabled = RibbonState.CaseViewerEnabled = licensed && cases;
            RibbonState.FormatTableEnabled = licensed;
            RibbonState.InsertTableEnabled = licensed && found && Common.Document.TablesOfAuthorities.Count == 0;
            RibbonState.UpdateTableEnabled = licensed && Common.Document.TablesOfAuthorities.Count > 0;
            RibbonState.SettingsAccountEnabled = true;

            RibbonChanged?.Invoke();
        }

        #endregion

        #region Document data

        /// <summary>
        /// Saves the document data in the document (a document variable), to be saved with it.
        /// </summary>
        public void SaveDocumentData()
        {
            string json = JsonConvert.SerializeObject(Common.DocumentData);
            Variables variables = Common.Document.Variables;
            if (variables.Cast<Variable>().Any(variable => variable.Name == DocumentDataVariable))
            {
                variables[DocumentDataVariable].Value = json;
            }
            else
            {
                variables.Add(DocumentDataVariable, json);
            }
        }

        /// <summary>
        /// Reads the document data saved in the document, if any.
        /// </summary>
        private void LoadDocumentData()
        {
            Variable variable = Common.Document.Variables.Cast<Variable>().FirstOrDefault(item => item.Name == DocumentDataVariable);
            if (variable != null)
            {
                Common.DocumentData = JsonConvert.DeserializeObject<PersistentDocumentData>(variable.Value) ?? new PersistentDocumentData();
            }
        }

        #endregion

        #region Error-handling procedures

        private void LogMessage(string procedureName, Exception ex = null)
        {
            TOAGlobal.LogMessage("TOAProcessing.cs", "TOAProcessing", procedureName, ex);
        }

        #endregion
    }
}
