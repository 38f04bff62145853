/*
 * Moves focus and selection in a DevExpress GridView to the rows of a list that belong to a given
 * EDocVO document, matched by ecdocId and, in most overloads, ecdocDtlSeq. Each overload finds a
 * list index, turns it into a row handle with GetRowHandle, then sets FocusedRowHandle and the
 * focused or selected row background option. The GridFocusFirstRow overloads act on the first
 * match only. The GridSelectFocusFirstRow overloads select every row sharing the document id and
 * focus the first. The list index is passed as a data source index, so the list must be in the
 * grid's data source order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Solnoren.Framework.Model.VO;
using DevExpress.XtraGrid.Views.Base;

namespace Solnoren.Framework.Common.Util
{
    public static class SolnorenGridUtil
    {

        #region 만기관리 BEG.
        public static void GridFocusFirstRow(List<EDocVO> listData, EDocVO doc, GridView gridView)
        {
            // FindIndex returns the lowest matching index, or -1, so among duplicate id/seq pairs
            // only the first row is focused.
            int n = listData.FindIndex(delegate (EDocVO x) {
                return (StringUtils.IsNullEmpty(x.ecdocId).Equals(doc.ecdocId)
                        && (StringUtils.IsNullEmpty(x.ecdocDtlSeq).Equals(doc.ecdocDtlSeq)));
            });

            // A hit turns the focused-row background on. A miss turns it off, so no row looks
            // focused, but FocusedRowHandle is left unchanged.
            if (n != -1)
            {
                // GetRowHandle maps the data source index to the view's handle, which can differ
                // once the view is sorted or filtered.
                int rHndl = gridView.GetRowHandle(n);
                gridView.Appearance.FocusedRow.Options.UseBackColor = true;
                gridView.FocusedRowHandle = rHndl;
            }
            else
            {
                // Unlike the JgVO and JidVO overloads, a miss here also switches the highlight
                // off.
                gridView.Appearance.FocusedRow.Options.UseBackColor = false;
            }
        }

        public static void GridFocusFirstRow(List<AnnotationVO> listData, EDocVO doc, GridView gridView)
        {
            int n = listData.FindIndex(delegate (AnnotationVO x) {
                return (StringUtils.IsNullEmpty(x.ecdocId).Equals(doc.ecdocId)
                        && (StringUtils.IsNullEmpty(x.ecdocDtlSeq).Equals(doc.ecdocDtlSeq)));
            });

            if (n != -1)
            {
                int rHndl = gridView.GetRowHandle(n);
                gridView.Appearance.FocusedRow.Options.UseBackColor = true;
                gridView.FocusedRowHandle = rHndl;
            }
            else
            {
                gridView.Appearance.FocusedRow.Options.UseBackColor = false;
            }
        }
        public static void GridFocusFirstRow(IList<BaedangMokVO> listData, EDocVO doc, GridView gridView)
        {
            // Only rows with mokGbn equal to 1 can match. Here doc's values, not the row's, pass
            // through StringUtils.IsNullEmpty before comparing.
            for (int i = 0; i < listData.Count; i++)
            {
                if (StringUtils.IsNullEmpty(doc.ecdocId).Equals(listData[i].ecdocId) &&
                    StringUtils.IsNullEmpty(doc.ecdocDtlSeq).Equals(listData[i].ecdocDtlSeq) &&
                    listData[i].mokGbn == 1)
                {
                    gridView.Appearance.FocusedRow.Options.UseBackColor = true;
                    gridView.FocusedRowHandle = gridView.GetRowHandle(i);
                    break;
                }
                else
                {
                    // Runs for each non-matching row before a hit. The final state is true if any
                    // row matched and false otherwise, and an empty list leaves the option
                    // untouched.
                    gridView.Appearance.FocusedRow.Options.UseBackColor = false;
                }
            }
        }

        public static void GridSelectFocusFirstRow(List<SjVO> listData, EDocVO gir, GridView gridView,bool bOption=true)
        {
            // Collects every row of the same document. Each row is then located again so that its
            // own index can be selected.
            List<SjVO> list = listData.FindAll(delegate (SjVO x) {
                return (StringUtils.IsNullEmpty(x.ecdocId).Equals(gir.ecdocId));
            });
    
            if (list.Count() > 0)
            {
                gridView.Appearance.SelectedRow.Options.UseBackColor = true;
                // MultiSelect must be on for SelectRow to keep several rows selected together. Any
                // earlier selection is not cleared here.
                gridView.OptionsSelection.MultiSelect = true;

                int n = -1;
                for (int i = 0; i < list.Count(); i++)
                {
                    SjVO gir1 = list[i];
                    if(bOption)
                    {
                        // Because gir1 comes from listData, this finds the first row with the same
                        // id and seq. For duplicate pairs, that row is selected again.
                        n = listData.FindIndex(delegate (SjVO x) {
                            return (StringUtils.IsNullEmpty(x.ecdocId).Equals(gir1.ecdocId)
                                                                && (StringUtils.IsNullEmpty(x.ecdocDtlSeq).Equals(gir1.ecdocDtlSeq)));
                        });
                    }
                    else
                    {
                        // && binds tighter than ||, so this reads (id and seq match) or (id
                        // matches and dcmevdPndgYn is "Y"). Example: row0 is A/1/Y and row1 is
                        // A/2/N. For gir1 = row1, row0 already matches through the second clause,
                        // so row 0 is selected on both passes and row 1 never is.
                        n = listData.FindIndex(delegate (SjVO x) {
                            return (StringUtils.IsNullEmpty(x.ecdocId).Equals(gir1.ecdocId)
                                                                && (StringUtils.IsNullEmpty(x.ecdocDtlSeq).Equals(gir1.ecdocDtlSeq)) || (StringUtils.IsNullEmpty(x.ecdocId).Equals(gir1.ecdocId)
                                                                && (StringUtils.IsNullEmpty(x.dcmevdPndgYn).Equals("Y"))));
                        });
                    }
                                        
                    int rHndl = gridView.GetRowHandle(n);
                    gridView.SelectRow(rHndl);

                    // Only the first gathered row, which has the lowest index, receives focus.
                    // Later rows are only selected.
                    if(i==0)
                        gridView.FocusedRowHandle = rHndl;
                }
            }

        }
        public static void GridSelectFocusFirstRow(List<EDocFileVO> listData, EDocVO gir, GridView gridView)
        {
            List<EDocFileVO> list = listData.FindAll(delegate (EDocFileVO x) {
                return (StringUtils.IsNullEmpty(x.ecdocId).Equals(gir.ecdocId));
            });

            if (list.Count() > 0)
            {
                gridView.Appearance.SelectedRow.Options.UseBackColor = true;
                gridView.OptionsSelection.MultiSelect = true;

                int n = -1;
                for (int i = 0; i < list.Count(); i++)
                {
                    EDocFileVO gir1 = list[i];
                    // Same matching as the SjVO overload with bOption true.
                    n = listData.FindIndex(delegate (EDocFileVO x) {
                        return (StringUtils.IsNullEmpty(x.ecdocId).Equals(gir1.ecdocId)
                                                            && (StringUtils.IsNullEmpty(x.ecdocDtlSeq).Equals(gir1.ecdocDtlSeq)));
                    });
                    int rHndl = gridView.GetRowHandle(n);
                    gridView.SelectRow(rHndl);

                    if (i == 0)
                        gridView.FocusedRowHandle = rHndl;
                }
            }

        }
        #endregion 만기관리 END.

        #region 접수원부관리 BEG.
        public static void GridFocusFirstRow(List<JgVO> listData, EDocVO gir, GridView gridView)
        {
            // Matches on ecdocId alone, so the first row of the document is chosen whatever its
            // detail sequence.
            int n = listData.FindIndex(delegate (JgVO x) {
                return (StringUtils.IsNullEmpty(x.ecdocId).Equals(gir.ecdocId));
            });

            // On a miss nothing changes, including the highlight flag and the current focus.
            if (n != -1)
            {
                gridView.Appearance.FocusedRow.Options.UseBackColor = true;

                int rHndl = gridView.GetRowHandle(n);
                // Selects the row as well as focusing it. Without MultiSelect set here, the view's
                // own selection mode decides whether earlier selections remain.
                gridView.SelectRow(rHndl);
                gridView.FocusedRowHandle = rHndl;
                
            }
        }

        public static void GridFocusFirstRow(List<JidVO> listData, EDocVO gir, GridView gridView)
        {
            // Same first-row-by-document-id lookup as the JgVO overload.
            int n = listData.FindIndex(delegate (JidVO x) {
                return (StringUtils.IsNullEmpty(x.ecdocId).Equals(gir.ecdocId));
            });

            if (n != -1)
            {
                gridView.Appearance.FocusedRow.Options.UseBackColor = true;

                int rHndl = gridView.GetRowHandle(n);
                gridView.SelectRow(rHndl);
                gridView.FocusedRowHandle = rHndl;

            }
        }

        public static void GridSelectFocusFirstRow(List<JsdVO> listData, EDocVO gir, GridView gridView)
        {

            // Same gather, select and focus-first steps as the EDocFileVO overload, applied to
            // JsdVO rows.
            List<JsdVO> list = listData.FindAll(delegate (JsdVO x) {
                return (StringUtils.IsNullEmpty(x.ecdocId).Equals(gir.ecdocId));
            });

            if (list.Count() > 0)
            {
                gridView.Appearance.SelectedRow.Options.UseBackColor = true;
                gridView.OptionsSelection.MultiSelect = true;

                int n = -1;
                for (int i = 0; i < list.Count(); i++)
                {
                    JsdVO gir1 = list[i];
                    n = listData.FindIndex(delegate (JsdVO x) {
                        return (StringUtils.IsNullEmpty(x.ecdocId).Equals(gir1.ecdocId)
                                                            && (StringUtils.IsNullEmpty(x.ecdocDtlSeq).Equals(gir1.ecdocDtlSeq)));
                    });
                    // n comes from listData itself, so each gathered row is found again at the
                    // index where the grid shows it.
                    int rHndl = gridView.GetRowHandle(n);
                    gridView.SelectRow(rHndl);

                    if (i == 0)
                        gridView.FocusedRowHandle = rHndl;
                }
            }
        }
        #endregion 접수원부관리 END.
    }
}
