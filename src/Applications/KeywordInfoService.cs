/*
 * Supplies six predefined insertion keywords, each with a title, caption, caret and keyword text,
 * and lets callers pick them by KeywordSelection. KeywordInfos builds the list lazily on first
 * access. At that moment any <Today> or <Today2> marker in a display text is replaced with the
 * current local time, so those values stay fixed for the life of the instance. SelectKeyword
 * returns one entry, a filtered subset or the whole list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CampaignEditor.Models.Messages.SponsoredSearch;
using CampaignEditor.Code.SponsoredSearch.Common;
using CampaignEditor.Code.CodeMaster;

namespace CampaignEditor.Applications
{
    public class KeywordInfoService : IKeywordInfoService
    {

        #region 定数
        /// <summary>
        /// 今日テキスト
        /// </summary>
        private const string TodayText = "<Today>";

        /// <summary>
        /// 今日テキスト
        /// </summary>
        private const string TodayText2 = "<Today2>";
        #endregion

        #region メンバー変数

        /// <summary>
        /// Built once per instance, and the container hands out a new instance on each request, so
        /// the dates filled in are those of the instance's first use.
        /// </summary>
        private IEnumerable<Data.KeywordInfo> _keywordInfos;

        /// <summary>
        /// 置き換えテキスト処理
        /// </summary>
        private static readonly IEnumerable<Tuple<string, Func<string, string>>> ReplaceKeywordFuncs =
            new List<Tuple<string, Func<string, string>>>(){
                Tuple.Create<string, Func<string,string>>(TodayText, keyword => keyword.Replace(TodayText, DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"))),
                Tuple.Create<string, Func<string,string>>(TodayText2, keyword => keyword.Replace(TodayText2, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")))
            };

        #endregion

        /// <summary>
        /// キーワード情報一覧
        /// </summary>
        private IEnumerable<Data.KeywordInfo> KeywordInfos
        {
            // The null check makes GetDefault run only on the first read; later reads reuse the
            // same list, timestamps included.
            get { return _keywordInfos ?? (_keywordInfos = GetDefault()); }
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        private IEnumerable<Data.KeywordInfo> GetDefault()
        {
            // Each KeywordSelection appears once in this list, which the Single lookup in
            // SelectKeyword relies on; Countdown and CountdownForRas share title and caption and
            // differ only in type and keyword text.
            return new List<Data.KeywordInfo>
            {
                new Data.KeywordInfo(){
                    KeywordType = KeywordSelection.Keyword,
                    Title = Message.Content_Label_KeywordTitle,
                    Caption = Message.Content_Label_KeywordDescription,
                    Caret = 0,
                    Keyword = this.ReplaceKeyword(Code.CodeMaster.SponsoredSearch.Common.KeywordSelectionInfo.InsertKeyword.DisplayText)
                },
                new Data.KeywordInfo(){
                    KeywordType = KeywordSelection.Countdown,
                    Title = Message.Content_Label_CountdownTitle,
                    Caption = Message.Content_Label_CountdownDescription,
                    Caret = 0,
                    Keyword = this.ReplaceKeyword(Code.CodeMaster.SponsoredSearch.Common.KeywordSelectionInfo.InsertCountdown.DisplayText)
                },
                new Data.KeywordInfo(){
                    KeywordType = KeywordSelection.AdModel,
                    Title = Message.Content_Label_AdModelTitle,
                    Caption = Message.Content_Label_AdModelDescription,
                    Caret = 0,
                    Keyword = this.ReplaceKeyword(Code.CodeMaster.SponsoredSearch.Common.KeywordSelectionInfo.InsertAdModel.DisplayText)
                },
                new Data.KeywordInfo(){
                    KeywordType = KeywordSelection.If,
                    Title = Message.Content_Label_IfTitle,
                    Caption = Message.Content_Label_IfDescription,
                    Caret = 0,
                    Keyword = this.ReplaceKeyword(Code.CodeMaster.SponsoredSearch.Common.KeywordSelectionInfo.InsertIf.DisplayText)
                },                
                new Data.KeywordInfo(){
                    KeywordType = KeywordSelection.CountdownForRas,
                    Title = Message.Content_Label_CountdownTitle,
                    Caption = Message.Content_Label_CountdownDescription,
                    Caret = 0,
                    Keyword = this.ReplaceKeyword(Code.CodeMaster.SponsoredSearch.Common.KeywordSelectionInfo.InsertCountdownForRas.DisplayText)
                },                
                new Data.KeywordInfo(){
                    KeywordType = KeywordSelection.Location,
                    Title = Message.Content_Label_LocationTitle,
                    Caption = Message.Content_Label_LocationDescription,
                    Caret = 0,
                    Keyword = this.ReplaceKeyword(Code.CodeMaster.SponsoredSearch.Common.KeywordSelectionInfo.InsertLocation.DisplayText)
                }
            };
        }

        /// <summary>
        /// 置き換えテキスト
        /// </summary>
        /// <param name="keyword"></param>
        /// <returns></returns>
        private string ReplaceKeyword(string keyword)
        {
            // Both markers are tried in list order, and neither can match the other's text because
            // in "<Today>" the y is followed by ">", while in "<Today2>" it is followed by "2".
            foreach (var func in ReplaceKeywordFuncs)
            {
                if (keyword.Contains(func.Item1))
                {
                    // Replace substitutes every occurrence of the marker, so "Sale <Today2>"
                    // becomes "Sale " followed by the current time in yyyy-MM-dd HH:mm:ss form.
                    keyword = func.Item2(keyword);
                }
            }
            return keyword;
        }

        /// <summary>
        /// キーワード選択
        /// </summary>
        /// <param name="selectType"></param>
        /// <returns></returns>
        public Data.KeywordInfo SelectKeyword(Code.SponsoredSearch.Common.KeywordSelection selectType)
        {
            // Single throws InvalidOperationException when no entry has the requested type, so
            // only the six types built in GetDefault can be requested.
            return KeywordInfos.Single(a => a.KeywordType == selectType);
        }

        /// <summary>
        /// キーワード選択
        /// </summary>
        /// <param name="selectTypes"></param>
        /// <returns></returns>
        public IEnumerable<Data.KeywordInfo> SelectKeyword(IList<Code.SponsoredSearch.Common.KeywordSelection> selectTypes)
        {
            // A null or empty list means no filter, so the call yields all six entries rather than
            // none.
            if (selectTypes == null || !selectTypes.Any())
                return SelectKeyword();

            // Where is deferred and keeps the stored order, not the order of selectTypes.
            // Duplicates in selectTypes do not duplicate entries, and changes to the list before
            // enumeration affect the result.
            return KeywordInfos.Where(a => selectTypes.Any(x => x == a.KeywordType));
        }

        /// <summary>
        /// キーワード選択
        /// </summary>
        /// <returns></returns>
        public IEnumerable<Data.KeywordInfo> SelectKeyword()
        {
            // Returns the cached sequence itself, so every call on the same instance yields the
            // same KeywordInfo objects.
            return KeywordInfos;
        }
    }
}
