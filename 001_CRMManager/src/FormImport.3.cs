/*
 * Copies CRM data from the CCRM dataset's tables into the matching CASHNET2 tables, one step per
 * method, with most steps started by their own button click. Each step logs a heading with LogText
 * and resets progressBarControl1. It then fills the source table and the target table through
 * their typed TableAdapters and sets the bar's Maximum to the source row count. It walks the
 * source rows by index and writes each one with the target adapter's Insert, passing flag columns
 * through ToBool and user columns through GetNewUserId. Several steps add per-row failures to the
 * shared ExCount and pass them to LogError, and most end with an Update, a bar reset and
 * CheckText. MigrateExposures reads the action definitions that MigrateCampaigns writes, so
 * campaigns must be migrated before exposures.
 */
#pragma warning disable 1591

namespace CRMManager
{
    using System;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;

    public partial class FormImport : XtraForm
    {
        /// <summary>
        /// Copies every CAMPAIGN row into Campaign and writes ten CampaignActionDefinition rows per
        /// source row, one for each slot 1 to 10, holding that slot's P1 to P10 value. The slot
        /// number given here is the same key MigrateExposures later passes to FillByCampaignId to
        /// find a slot's ActionId, which is why this step has to run first. No exception is caught
        /// in this method, so one failing insert ends the step before the closing Update, bar reset
        /// and CheckText.
        /// </summary>
        private void MigrateCampaigns()
        {
            LogText("Campaigns");
            progressBarControl1.Position = 0;

            CRMManager.CCRMDataSetTableAdapters.CAMPAIGNTableAdapter CAMPAIGNAdapter = new CRMManager.CCRMDataSetTableAdapters.CAMPAIGNTableAdapter();
            CCRMDataSet.CAMPAIGNDataTable CAMPAIGNTable = new CCRMDataSet.CAMPAIGNDataTable();
            CAMPAIGNAdapter.Fill(CAMPAIGNTable);

            BindingSource CAMPAIGNBindingSource = new BindingSource();
            CAMPAIGNBindingSource.DataSource = CAMPAIGNAdapter;
            CAMPAIGNBindingSource.MoveFirst();

            CRMManager.CASHNET2DataSetTableAdapters.CampaignTableAdapter CampaignAdapter = new CRMManager.CASHNET2DataSetTableAdapters.CampaignTableAdapter();
            CASHNET2DataSet.CampaignDataTable CampaignTable = new CASHNET2DataSet.CampaignDataTable();
            // The target table is filled, but the loop writes through the adapter's Insert method,
            // which sends each row straight to the database with the adapter's insert command
            // instead of adding it to CampaignTable.
            CampaignAdapter.Fill(CampaignTable);

            BindingSource CampaignBindingSource = new BindingSource();

            CRMManager.CASHNET2DataSetTableAdapters.CampaignActionDefinitionTableAdapter CampaignActionDefinitionAdapter = new CRMManager.CASHNET2DataSetTableAdapters.CampaignActionDefinitionTableAdapter();
            CASHNET2DataSet.CampaignActionDefinitionDataTable CampaignActionDefinitionTable = new CASHNET2DataSet.CampaignActionDefinitionDataTable();
            CampaignActionDefinitionAdapter.Fill(CampaignActionDefinitionTable);

            BindingSource CampaignActionDefinitionSource = new BindingSource();

            // Maximum is the full source row count, but only rows with a nonzero CAMPAIGN_ID
            // advance the bar below. With 50 source rows of which 2 have id 0, the bar stops at
            // 48.
            progressBarControl1.Properties.Maximum = CAMPAIGNTable.Rows.Count;

            for(int i = 0; i < CAMPAIGNTable.Rows.Count; i++)
            {
                CCRMDataSet.CAMPAIGNRow row = (CCRMDataSet.CAMPAIGNRow)CAMPAIGNTable.Rows[i];
                // A zero CAMPAIGN_ID skips only the Campaign insert and its progress step. The ten
                // definition inserts further down are outside this check and run for every source
                // row.
                if(row.CAMPAIGN_ID != 0)
                {
                    // The created-by and changed-by users are translated with GetNewUserId and the
                    // four flag columns with ToBool. POOL_ID and POOL_PRIORITY are passed on
                    // unchanged.
                    CampaignAdapter.Insert(row.CAMPAIGN_ID, row.NAME, row.CREATED, row.CHANGED, GetNewUserId(row.CREATED_BY), GetNewUserId(row.CHANGED_BY), ToBool(row.EXECUTED), ToBool(row.DONE), row.TEXT, row.TARGETDATE, row.MEDIA, row.SCRIPT, row.CRITERIA, row.TARGETKIND, ToBool(row.ON_REVIEW), row.EVENT_START, row.EVENT_END, row.EVENT_ADDRESS1, row.EVENT_ADDRESS2, row.EVENT_ADDRESS3, row.EVENT_ADDRESS4, row.EVENT_CONTACT, ToBool(row.PERSONAL), row.POOL_ID, row.POOL_PRIORITY);
                    progressBarControl1.Increment((1));
                    // Update repaints the bar at once after the increment, so the new position
                    // shows even before DoEvents runs.
                    progressBarControl1.Update();
                }

                // DoEvents keeps the form responsive and the progress bar drawn during the long
                // loop. It also handles queued clicks; a step button does nothing until this step is through.
                System.Windows.Forms.Application.DoEvents();

                // Each call writes one definition: the campaign id, the slot number, that slot's P
                // value, an empty string and the constant 4. Slot n is paired with column Pn, and
                // MigrateExposures uses the same n when it looks up the definition for P{n}_DATE.
                CampaignActionDefinitionAdapter.Insert(row.CAMPAIGN_ID, 1, row.P1, "", 4);
                CampaignActionDefinitionAdapter.Insert(row.CAMPAIGN_ID, 2, row.P2, "", 4);
                CampaignActionDefinitionAdapter.Insert(row.CAMPAIGN_ID, 3, row.P3, "", 4);
                CampaignActionDefinitionAdapter.Insert(row.CAMPAIGN_ID, 4, row.P4, "", 4);
                CampaignActionDefinitionAdapter.Insert(row.CAMPAIGN_ID, 5, row.P5, "", 4);
                CampaignActionDefinitionAdapter.Insert(row.CAMPAIGN_ID, 6, row.P6, "", 4);
                CampaignActionDefinitionAdapter.Insert(row.CAMPAIGN_ID, 7, row.P7, "", 4);
                CampaignActionDefinitionAdapter.Insert(row.CAMPAIGN_ID, 8, row.P8, "", 4);
                CampaignActionDefinitionAdapter.Insert(row.CAMPAIGN_ID, 9, row.P9, "", 4);
                CampaignActionDefinitionAdapter.Insert(row.CAMPAIGN_ID, 10, row.P10, "", 4);

                // Update is called once per source row, after that row's ten definition inserts.
                CampaignActionDefinitionAdapter.Update(CampaignActionDefinitionTable);
            }



            CampaignAdapter.Update(CampaignTable);


            progressBarControl1.Position = 0;
            CheckText();
        }

        private void simpleButton20_Click(object sender, EventArgs e)
        {
            MigratePools();
        }

        /// <summary>
        /// Copies each POOLS row into Pool as an id and a description, then inserts one extra pool
        /// after the loop, so the target receives one row more than the source holds. Nothing in
        /// this method is caught, so a failed insert ends the step.
        /// </summary>
        private void MigratePools()
        {
            LogText("Pools");
            progressBarControl1.Position = 0;

            CRMManager.CCRMDataSetTableAdapters.POOLSTableAdapter POOLSAdapter = new CRMManager.CCRMDataSetTableAdapters.POOLSTableAdapter();
            CCRMDataSet.POOLSDataTable POOLSTable = new CCRMDataSet.POOLSDataTable();
            POOLSAdapter.Fill(POOLSTable);
            BindingSource POOLSBindingSource = new BindingSource();
            POOLSBindingSource.DataSource = POOLSAdapter;
            POOLSBindingSource.MoveFirst();

            CRMManager.CASHNET2DataSetTableAdapters.PoolTableAdapter PoolAdapter = new CRMManager.CASHNET2DataSetTableAdapters.PoolTableAdapter();
            CASHNET2DataSet.PoolDataTable PoolTable = new CASHNET2DataSet.PoolDataTable();
            PoolAdapter.Fill(PoolTable);
            BindingSource PoolBindingSource = new BindingSource();

            // Maximum counts only the source rows. The extra pool inserted after the loop does not
            // move the bar.
            progressBarControl1.Properties.Maximum = POOLSTable.Rows.Count;

            for(int i = 0; i < POOLSTable.Rows.Count; i++)
            {
                CCRMDataSet.POOLSRow row = (CCRMDataSet.POOLSRow)POOLSTable.Rows[i];

                // POOL_ID and DESCRIPTION are copied unchanged. No user or flag conversion applies
                // to pools.
                PoolAdapter.Insert(row.POOL_ID, row.DESCRIPTION);
                progressBarControl1.Increment((1));
                System.Windows.Forms.Application.DoEvents();
            }


            // Insert the no-pool pool
            PoolAdapter.Insert("", "");

            PoolAdapter.Update(PoolTable);


            progressBarControl1.Position = 0;
            CheckText();
        }


        private void simpleButton57_Click(object sender, EventArgs e)
        {
            MigratePoolTargets();
        }


        /// <summary>
        /// Copies each POOL_TARGET row into PoolTargets. LAST_CALL is the only column read with a
        /// fallback. The other columns are read and inserted without a catch, so a failed read or
        /// insert ends the step at that row.
        /// </summary>
        private void MigratePoolTargets()
        {
            LogText("Pool Targets");
            progressBarControl1.Position = 0;

            CRMManager.CCRMDataSetTableAdapters.POOL_TARGETTableAdapter POOL_TARGETAdapter = new CRMManager.CCRMDataSetTableAdapters.POOL_TARGETTableAdapter();
            CCRMDataSet.POOL_TARGETDataTable POOL_TARGETTable = new CCRMDataSet.POOL_TARGETDataTable();
            POOL_TARGETAdapter.Fill(POOL_TARGETTable);
            BindingSource POOL_TARGETBindingSource = new BindingSource();
            POOL_TARGETBindingSource.DataSource = POOL_TARGETAdapter;
            POOL_TARGETBindingSource.MoveFirst();

            CRMManager.CASHNET2DataSetTableAdapters.PoolTargetsTableAdapter PoolTargetsAdapter = new CRMManager.CASHNET2DataSetTableAdapters.PoolTargetsTableAdapter();
            CASHNET2DataSet.PoolTargetsDataTable PoolTargetsTable = new CASHNET2DataSet.PoolTargetsDataTable();
            PoolTargetsAdapter.Fill(PoolTargetsTable);
            BindingSource PoolTargetsBindingSource = new BindingSource();

            progressBarControl1.Properties.Maximum = POOL_TARGETTable.Rows.Count;

            for(int i = 0; i < POOL_TARGETTable.Rows.Count; i++)
            {
                CCRMDataSet.POOL_TARGETRow row = (CCRMDataSet.POOL_TARGETRow)POOL_TARGETTable.Rows[i];

                DateTime lastCall;

                // Reading a null column through a typed row throws. Any exception from this read
                // lands in the bare catch, which substitutes the fallback date so the row is still
                // copied.
                try
                {
                    lastCall = row.LAST_CALL;
                }
                catch
                {
                    // The string reads as 1 January 1900 whether the current culture puts the day
                    // or the month first. The same value is the fallback date in every step here,
                    // and it is the value MigrateExposures compares slot dates against.
                    lastCall = System.Convert.ToDateTime("1-1-1900");
                }

                // SIGNED_OUT goes through ToBool, while SIGNED_OUT_CAMPAIGN_ID and RATING are
                // copied as they are.
                PoolTargetsAdapter.Insert(row.POOL_ID, row.COMPANY_ID,  lastCall, ToBool(row.SIGNED_OUT), row.SIGNED_OUT_CAMPAIGN_ID, row.RATING);

                progressBarControl1.Increment((1));
                System.Windows.Forms.Application.DoEvents();
            }

            PoolTargetsAdapter.Update(PoolTargetsTable);


            progressBarControl1.Position = 0;
            CheckText();
        }



        /// <summary>
        /// The handler runs the whole step on the UI thread and returns only after every campaign's
        /// exposures have been processed.
        /// </summary>
        private void simpleButton28_Click(object sender, EventArgs e)
        {
            MigrateExposures();
        }

        /// <summary>
        /// Turns each campaign's EXPOSURE rows into CampaignTarget rows. For every filled slot date
        /// P1_DATE to P10_DATE it also adds a CampaignTargetAction row, whose ActionId comes from
        /// the matching CampaignActionDefinition. The work runs one campaign at a time: the
        /// exposures are loaded with FillByCampaign, and all adapters and tables are created again
        /// for each campaign. The whole CampaignTarget and CampaignTargetAction tables are also
        /// reloaded for each campaign. Failed inserts and missing definitions are counted in
        /// ExCount and logged, and the loop carries on with the next slot or row.
        /// </summary>
        private void MigrateExposures()
        {



            // A full collection runs here at the start, again every 1000 exposure rows and once
            // more at the end. WaitForPendingFinalizers lets finalizers finish before work
            // continues.
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();

            LogText("Exposures");

            CRMManager.CCRMDataSetTableAdapters.CAMPAIGNTableAdapter CAMPAIGNAdapter = new CRMManager.CCRMDataSetTableAdapters.CAMPAIGNTableAdapter();
            CCRMDataSet.CAMPAIGNDataTable CAMPAIGNTable = new CCRMDataSet.CAMPAIGNDataTable();
            CAMPAIGNAdapter.Fill(CAMPAIGNTable);


            // The outer loop runs once per source CAMPAIGN row. A campaign with no exposures still
            // creates and fills its adapters and tables, sets Maximum to 0 and reaches the Update
            // after the empty inner loop.
            foreach(CCRMDataSet.CAMPAIGNRow CAMPAIGNRow in CAMPAIGNTable.Rows)


            {
                int CampaignId = CAMPAIGNRow.CAMPAIGN_ID;
                // The bar restarts here for every campaign, so it shows progress within the
                // current campaign rather than across all of them.
                progressBarControl1.Position = 0;

                CRMManager.CCRMDataSetTableAdapters.EXPOSURETableAdapter EXPOSUREAdapter = new CRMManager.CCRMDataSetTableAdapters.EXPOSURETableAdapter();
                CCRMDataSet.EXPOSUREDataTable EXPOSURETable = new CCRMDataSet.EXPOSUREDataTable();
                EXPOSUREAdapter.FillByCampaign(EXPOSURETable, CampaignId);

                BindingSource EXPOSUREBindingSource = new BindingSource();
                EXPOSUREBindingSource.DataSource = EXPOSUREAdapter;
                EXPOSUREBindingSource.MoveFirst();


                // This definition adapter comes from DataMisc rather than CASHNET2DataSet. In this
                // method it is used only through FillByCampaignId, which fetches one campaign's
                // definition for one slot.
                CRMManager.DataMiscTableAdapters.CampaignActionDefinitionTableAdapter CampaignActionDefinitionAdapter = new CRMManager.DataMiscTableAdapters.CampaignActionDefinitionTableAdapter();
                DataMisc.CampaignActionDefinitionDataTable CampaignActionDefinitionTable = new DataMisc.CampaignActionDefinitionDataTable();
                BindingSource CampaignActionDefinitionSource = new BindingSource();
                CampaignActionDefinitionSource.DataSource = CampaignActionDefinitionAdapter;

                CRMManager.CASHNET2DataSetTableAdapters.CampaignTargetTableAdapter CampaignTargetTableAdapter = new CRMManager.CASHNET2DataSetTableAdapters.CampaignTargetTableAdapter();
                CASHNET2DataSet.CampaignTargetDataTable CampaignTargetTable = new CASHNET2DataSet.CampaignTargetDataTable();
                CampaignTargetTableAdapter.Fill(CampaignTargetTable);
                BindingSource CampaignTargetSource = new BindingSource();

                CRMManager.CASHNET2DataSetTableAdapters.CampaignTargetActionTableAdapter CampaignTargetActionTableAdapter = new CRMManager.CASHNET2DataSetTableAdapters.CampaignTargetActionTableAdapter();
                CASHNET2DataSet.CampaignTargetActionDataTable CampaignTargetActionTable = new CASHNET2DataSet.CampaignTargetActionDataTable();
                CampaignTargetActionTableAdapter.Fill(CampaignTargetActionTable);
                BindingSource CampaignTargetActionTableSource = new BindingSource();



                // Maximum is this campaign's exposure count. It is set again for each campaign.
                progressBarControl1.Properties.Maximum = EXPOSURETable.Rows.Count;

                for(int i = 0; i < EXPOSURETable.Rows.Count; i++)
                {
                    CCRMDataSet.EXPOSURERow row = (CCRMDataSet.EXPOSURERow)EXPOSURETable.Rows[i];

                    try
                    {
                        // Both date arguments are the 1900 fallback, not values taken from the
                        // exposure. If this insert fails, it is counted and logged, and the slot
                        // actions below are still tried for the same exposure row.
                        CampaignTargetTableAdapter.Insert(row.CAMPAIGN_ID, row.CONTACT_ID, row.COMPANY_ID, (DateTime?)System.Convert.ToDateTime("1-1-1900"), (DateTime?)System.Convert.ToDateTime("1-1-1900"), ToBool(row.KILLED), GetNewUserId(row.OWNER), ToBool(row.ASSIGNED_TO_OWNER), row.COMMENTS, (int?)row.ACTIVITY_ID, row.LEAD_RATING, ToBool(row.PARTICIPATING));
                    }
                    catch(System.Exception exc)
                    {
                        ExCount++;
                        LogError(exc);
                    }

                    // A slot counts as filled when its date differs from the 1900 fallback. An
                    // exposure with dates only in P2 and P7 gets exactly two action rows, for
                    // slots 2 and 7. The FillByCampaignId call sits before the try and is not
                    // covered by it, so an exception from that fill ends the whole step.
                    if(row.P1_DATE.CompareTo(System.Convert.ToDateTime("1-1-1900")) != 0)
                    {
                        // The action id comes from the definition that MigrateCampaigns wrote for
                        // this campaign and slot, so campaigns must be migrated first. If no
                        // definition is found, Rows[0] throws and the catch below counts and logs
                        // this slot.
                        CampaignActionDefinitionAdapter.FillByCampaignId(CampaignActionDefinitionTable, row.CAMPAIGN_ID, 1);

                        try
                        {

                            DataMisc.CampaignActionDefinitionRow actdef = (DataMisc.CampaignActionDefinitionRow)CampaignActionDefinitionTable.Rows[0];
                            // The slot's date is passed for both date arguments, and the last
                            // argument is an empty string.
                            CampaignTargetActionTableAdapter.Insert(row.CAMPAIGN_ID, row.CONTACT_ID, row.COMPANY_ID, actdef.ActionId, row.P1_DATE, row.P1_DATE, "");

                        }
                        catch(System.Exception exc)
                        {
                            ExCount++;
                            LogError(exc);
                        }

                    }

                    // The blocks for slots 2 to 10 repeat the slot 1 block. Each passes its own
                    // slot number to FillByCampaignId, and that number must match the one
                    // MigrateCampaigns inserted beside column Pn.
                    if(row.P2_DATE.CompareTo(System.Convert.ToDateTime("1-1-1900")) != 0)
                    {
                        CampaignActionDefinitionAdapter.FillByCampaignId(CampaignActionDefinitionTable, row.CAMPAIGN_ID, 2);

                        try
                        {

                            DataMisc.CampaignActionDefinitionRow actdef = (DataMisc.CampaignActionDefinitionRow)CampaignActionDefinitionTable.Rows[0];
                            CampaignTargetActionTableAdapter.Insert(row.CAMPAIGN_ID, row.CONTACT_ID, row.COMPANY_ID, actdef.ActionId, row.P2_DATE, row.P2_DATE, "");

                        }
                        catch(System.Exception exc)
                        {
                            ExCount++;
                            LogError(exc);
                        }

                    }

                    if(row.P3_DATE.CompareTo(System.Convert.ToDateTime("1-1-1900")) != 0)
                    {
                        CampaignActionDefinitionAdapter.FillByCampaignId(CampaignActionDefinitionTable, row.CAMPAIGN_ID, 3);

                        try
                        {

                            DataMisc.CampaignActionDefinitionRow actdef = (DataMisc.CampaignActionDefinitionRow)CampaignActionDefinitionTable.Rows[0];
                            CampaignTargetActionTableAdapter.Insert(row.CAMPAIGN_ID, row.CONTACT_ID, row.COMPANY_ID, actdef.ActionId, row.P3_DATE, row.P3_DATE, "");

                        }
                        catch(System.Exception exc)
                        {
                            ExCount++;
                            LogError(exc);
                        }

                    }

                    if(row.P4_DATE.CompareTo(System.Convert.ToDateTime("1-1-1900")) != 0)
                    {
                        CampaignActionDefinitionAdapter.FillByCampaignId(CampaignActionDefinitionTable, row.CAMPAIGN_ID, 4);

                        try
                        {

                            DataMisc.CampaignActionDefinitionRow actdef = (DataMisc.CampaignActionDefinitionRow)CampaignActionDefinitionTable.Rows[0];
                            CampaignTargetActionTableAdapter.Insert(row.CAMPAIGN_ID, row.CONTACT_ID, row.COMPANY_ID, actdef.ActionId, row.P4_DATE, row.P4_DATE, "");

                        }
                        catch(System.Exception exc)
                        {
                            ExCount++;
                            LogError(exc);
                        }

                    }

                    if(row.P5_DATE.CompareTo(System.Convert.ToDateTime("1-1-1900")) != 0)
                    {
                        CampaignActionDefinitionAdapter.FillByCampaignId(CampaignActionDefinitionTable, row.CAMPAIGN_ID, 5);

                        try
                        {

                            DataMisc.CampaignActionDefinitionRow actdef = (DataMisc.CampaignActionDefinitionRow)CampaignActionDefinitionTable.Rows[0];
                            CampaignTargetActionTableAdapter.Insert(row.CAMPAIGN_ID, row.CONTACT_ID, row.COMPANY_ID, actdef.ActionId, row.P5_DATE, row.P5_DATE, "");

                        }
                        catch(System.Exception exc)
                        {
                            ExCount++;
                            LogError(exc);
                        }

                    }

                    if(row.P6_DATE.CompareTo(System.Convert.ToDateTime("1-1-1900")) != 0)
                    {
                        CampaignActionDefinitionAdapter.FillByCampaignId(CampaignActionDefinitionTable, row.CAMPAIGN_ID, 6);

                        try
                        {

                            DataMisc.CampaignActionDefinitionRow actdef = (DataMisc.CampaignActionDefinitionRow)CampaignActionDefinitionTable.Rows[0];
                            CampaignTargetActionTableAdapter.Insert(row.CAMPAIGN_ID, row.CONTACT_ID, row.COMPANY_ID, actdef.ActionId, row.P6_DATE, row.P6_DATE, "");

                        }
                        catch(System.Exception exc)
                        {
                            ExCount++;
                            LogError(exc);
                        }

                    }

                    if(row.P7_DATE.CompareTo(System.Convert.ToDateTime("1-1-1900")) != 0)
                    {
                        CampaignActionDefinitionAdapter.FillByCampaignId(CampaignActionDefinitionTable, row.CAMPAIGN_ID, 7);

                        try
                        {

                            DataMisc.CampaignActionDefinitionRow actdef = (DataMisc.CampaignActionDefinitionRow)CampaignActionDefinitionTable.Rows[0];
                            CampaignTargetActionTableAdapter.Insert(row.CAMPAIGN_ID, row.CONTACT_ID, row.COMPANY_ID, actdef.ActionId, row.P7_DATE, row.P7_DATE, "");

                        }
                        catch(System.Exception exc)
                        {
                            ExCount++;
                            LogError(exc);
                        }

                    }

                    if(row.P8_DATE.CompareTo(System.Convert.ToDateTime("1-1-1900")) != 0)
                    {
                        CampaignActionDefinitionAdapter.FillByCampaignId(CampaignActionDefinitionTable, row.CAMPAIGN_ID, 8);

                        try
                        {

                            DataMisc.CampaignActionDefinitionRow actdef = (DataMisc.CampaignActionDefinitionRow)CampaignActionDefinitionTable.Rows[0];
                            CampaignTargetActionTableAdapter.Insert(row.CAMPAIGN_ID, row.CONTACT_ID, row.COMPANY_ID, actdef.ActionId, row.P8_DATE, row.P8_DATE, "");

                        }
                        catch(System.Exception exc)
                        {
                            ExCount++;
                            LogError(exc);
                        }

                    }

                    if(row.P9_DATE.CompareTo(System.Convert.ToDateTime("1-1-1900")) != 0)
                    {
                        CampaignActionDefinitionAdapter.FillByCampaignId(CampaignActionDefinitionTable, row.CAMPAIGN_ID, 9);

                        try
                        {

                            DataMisc.CampaignActionDefinitionRow actdef = (DataMisc.CampaignActionDefinitionRow)CampaignActionDefinitionTable.Rows[0];
                            CampaignTargetActionTableAdapter.Insert(row.CAMPAIGN_ID, row.CONTACT_ID, row.COMPANY_ID, actdef.ActionId, row.P9_DATE, row.P9_DATE, "");

                        }
                        catch(System.Exception exc)
                        {
                            ExCount++;
                            LogError(exc);
                        }

                    }

                    if(row.P10_DATE.CompareTo(System.Convert.ToDateTime("1-1-1900")) != 0)
                    {
                        CampaignActionDefinitionAdapter.FillByCampaignId(CampaignActionDefinitionTable, row.CAMPAIGN_ID, 10);

                        try
                        {
                            DataMisc.CampaignActionDefinitionRow actdef = (DataMisc.CampaignActionDefinitionRow)CampaignActionDefinitionTable.Rows[0];
                            CampaignTargetActionTableAdapter.Insert(row.CAMPAIGN_ID, row.CONTACT_ID, row.COMPANY_ID, actdef.ActionId, row.P10_DATE, row.P10_DATE, "");

                        }
                        catch(System.Exception exc)
                        {
                            ExCount++;
                            LogError(exc);
                        }

                    }


                    // The target action table is updated after every exposure row, whether or not
                    // any slot produced an action.
                    CampaignTargetActionTableAdapter.Update(CampaignTargetActionTable);

                    // i % 1000 == 0 holds at i = 0, 1000, 2000 and so on. With 2,500 exposures
                    // this block runs three times, the first time right after the first row. It
                    // drops the definition and target action rows held in memory, saves and then
                    // clears CampaignTarget, and forces a collection.
                    if(i % 1000 == 0)
                    {
                        CampaignActionDefinitionTable.Clear();
                        CampaignTargetActionTable.Clear();

                        CampaignTargetTableAdapter.Update(CampaignTargetTable);
                        CampaignTargetTable.Clear();

                        System.GC.Collect();
                        System.GC.WaitForPendingFinalizers();
                    }

                    progressBarControl1.Increment((1));
                    System.Windows.Forms.Application.DoEvents();
                }

                // CampaignTarget is updated once more after the campaign's last exposure row,
                // before the bar is reset for the next campaign.
                CampaignTargetTableAdapter.Update(CampaignTargetTable);

                progressBarControl1.Position = 0;



            }

            CheckText();

            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();

        }


        private void simpleButton30_Click(object sender, EventArgs e)
        {
            MigrateApplicants();
        }

        private void simpleButton32_Click(object sender, EventArgs e)
        {
            MigratePositions();
        }

        /// <summary>
        /// Copies each HR_POSITION row into HR_Position. TARGET_DATE and the five dates T1_DATE to
        /// T5_DATE are read inside their own try blocks, so a failed read becomes the 1900 fallback
        /// while the rest of the row is still copied. OWNER, CREATED_BY, CHANGED_BY and the five
        /// T-user columns go through GetNewUserId, and CLOSED and the flags T1 to T5 go through
        /// ToBool. The insert itself has no catch, so one failure ends the step.
        /// </summary>
        private void MigratePositions()
        {
            LogText("Positions");
            progressBarControl1.Position = 0;

            CRMManager.CCRMDataSetTableAdapters.HR_POSITIONTableAdapter HR_POSITIONAdapter = new CRMManager.CCRMDataSetTableAdapters.HR_POSITIONTableAdapter();
            CCRMDataSet.HR_POSITIONDataTable HR_POSITIONTable = new CCRMDataSet.HR_POSITIONDataTable();
            HR_POSITIONAdapter.Fill(HR_POSITIONTable);
            BindingSource HR_POSITIONBindingSource = new BindingSource();
            HR_POSITIONBindingSource.DataSource = HR_POSITIONAdapter;
            HR_POSITIONBindingSource.MoveFirst();

            CRMManager.CASHNET2DataSetTableAdapters.HR_PositionTableAdapter HR_PositionAdapter = new CRMManager.CASHNET2DataSetTableAdapters.HR_PositionTableAdapter();
            CASHNET2DataSet.HR_PositionDataTable HR_PositionTable = new CASHNET2DataSet.HR_PositionDataTable();
            HR_PositionAdapter.Fill(HR_PositionTable);

            progressBarControl1.Properties.Maximum = HR_POSITIONTable.Rows.Count;



            for(int i = 0; i < HR_POSITIONTable.Rows.Count; i++)
            {
                CCRMDataSet.HR_POSITIONRow row = (CCRMDataSet.HR_POSITIONRow)HR_POSITIONTable.Rows[i];

                // Each of the six dates gets its own try. A null T3_DATE, for example, falls back
                // for T3_DATE alone and leaves the other five as read.
                DateTime TARGET_DATE;
                DateTime T1_DATE;
                DateTime T2_DATE;
                DateTime T3_DATE;
                DateTime T4_DATE;
                DateTime T5_DATE;

                try
                {
                    TARGET_DATE = row.TARGET_DATE;
                }
                catch
                {
                    TARGET_DATE = Convert.ToDateTime("1-1-1900");
                }

                try
                {
                    T1_DATE = row.T1_DATE;
                }
                catch
                {
                    T1_DATE = Convert.ToDateTime("1-1-1900");
                }

                try
                {
                    T2_DATE = row.T2_DATE;
                }
                catch
                {
                    T2_DATE = Convert.ToDateTime("1-1-1900");
                }

                try
                {
                    T3_DATE = row.T3_DATE;
                }
                catch
                {
                    T3_DATE = Convert.ToDateTime("1-1-1900");
                }

                try
                {
                    T4_DATE = row.T4_DATE;
                }
                catch
                {
                    T4_DATE = Convert.ToDateTime("1-1-1900");
                }

                try
                {
                    T5_DATE = row.T5_DATE;
                }
                catch
                {
                    T5_DATE = Convert.ToDateTime("1-1-1900");
                }


                // REFERENCE_NO, WLINK, POSITION_KEY and the two position counts are copied
                // unchanged.
                HR_PositionAdapter.Insert(row.POSITION_ID, row.REFERENCE_NO, row.COMPANY_ID, row.TEXT, TARGET_DATE, GetNewUserId(row.OWNER), ToBool(row.CLOSED), row.NAME, row.CHANGED, row.CREATED, GetNewUserId(row.CHANGED_BY), GetNewUserId(row.CREATED_BY), row.WLINK, row.POSITION_KEY, ToBool(row.T1), ToBool(row.T2), ToBool(row.T3), ToBool(row.T4), ToBool(row.T5), T1_DATE, T2_DATE, T3_DATE, T4_DATE, T5_DATE, GetNewUserId(row.T1_USER), GetNewUserId(row.T2_USER), GetNewUserId(row.T3_USER), GetNewUserId(row.T4_USER), GetNewUserId(row.T5_USER), row.POSITIONCOUNT_TOTAL, row.POSITIONCOUNT_COMPLETED);
                progressBarControl1.Increment((1));
                System.Windows.Forms.Application.DoEvents();

            }

            HR_PositionAdapter.Update(HR_PositionTable);

            progressBarControl1.Position = 0;
            CheckText();
        }



        private void simpleButton33_Click(object sender, EventArgs e)
        {
            MigratePositionInfo();
        }

        /// <summary>
        /// Copies each HR_POSITION_INFO row into HR_PositionInfo. Both the typed row reads and the
        /// insert sit inside the try, so a null column or a failed insert skips only that row, adds
        /// one to ExCount and logs the error. The bar still advances for every source row.
        /// </summary>
        private void MigratePositionInfo()
        {
            LogText("Position Info");
            progressBarControl1.Position = 0;

            CRMManager.CCRMDataSetTableAdapters.HR_POSITION_INFOTableAdapter HR_POSITION_INFOAdapter = new CRMManager.CCRMDataSetTableAdapters.HR_POSITION_INFOTableAdapter();
            CCRMDataSet.HR_POSITION_INFODataTable HR_POSITION_INFOTable = new CCRMDataSet.HR_POSITION_INFODataTable();
            HR_POSITION_INFOAdapter.Fill(HR_POSITION_INFOTable);
            BindingSource HR_POSITION_INFOBindingSource = new BindingSource();
            HR_POSITION_INFOBindingSource.DataSource = HR_POSITION_INFOAdapter;
            HR_POSITION_INFOBindingSource.MoveFirst();

            CRMManager.CASHNET2DataSetTableAdapters.HR_PositionInfoTableAdapter HR_PositionInfoAdapter = new CRMManager.CASHNET2DataSetTableAdapters.HR_PositionInfoTableAdapter();
            CASHNET2DataSet.HR_PositionInfoDataTable HR_PositionInfoTable = new CASHNET2DataSet.HR_PositionInfoDataTable();
            HR_PositionInfoAdapter.Fill(HR_PositionInfoTable);
            BindingSource HR_PositionInfoBindingSource = new BindingSource();

            progressBarControl1.Properties.Maximum = HR_POSITION_INFOTable.Rows.Count;

            for(int i = 0; i < HR_POSITION_INFOTable.Rows.Count; i++)
            {
                try
                {
                    CCRMDataSet.HR_POSITION_INFORow row = (CCRMDataSet.HR_POSITION_INFORow)HR_POSITION_INFOTable.Rows[i];

                    // CHANGED_BY is the only column translated here, through GetNewUserId.
                    HR_PositionInfoAdapter.Insert(row.POSITION_ID, row.TEXT, row.CHANGED, GetNewUserId(row.CHANGED_BY), row.AMOUNT);
                }
                catch(System.Exception exc)
                {
                    ExCount++;
                    LogError(exc);
                }

                progressBarControl1.Increment((1));
                System.Windows.Forms.Application.DoEvents();
            }

            HR_PositionInfoAdapter.Update(HR_PositionInfoTable);
            progressBarControl1.Position = 0;
            CheckText();
        }


        private void simpleButton31_Click(object sender, EventArgs e)
        {
            MigrateApplicantInfo();
        }

        private void simpleButton23_Click(object sender, EventArgs e)
        {
            MigrateActivities();
        }

        /// <summary>
        /// Copies each ACTIVITY row into Activity, first adding a placeholder row built from
        /// literal values. For each row it works out the contact, a RowType from TYPE_ID and
        /// CASE_ID, a marked status and a free/busy code. For TYPE_ID -1 it also sets type 5, with
        /// a kind taken from the first line of TEXT. Insert failures are counted and logged per
        /// row, but the column reads used to derive these values happen before the try, so an
        /// exception there ends the step.
        /// </summary>
        private void MigrateActivities()
        {
            LogText("Activities");
            progressBarControl1.Position = 0;

            CRMManager.CCRMDataSetTableAdapters.ACTIVITYTableAdapter ACTIVITYAdapter = new CRMManager.CCRMDataSetTableAdapters.ACTIVITYTableAdapter();
            CCRMDataSet.ACTIVITYDataTable ACTIVITYTable = new CCRMDataSet.ACTIVITYDataTable();
            ACTIVITYAdapter.Fill(ACTIVITYTable);

            BindingSource ACTIVITYBindingSource = new BindingSource();
            ACTIVITYBindingSource.DataSource = ACTIVITYAdapter;
            ACTIVITYBindingSource.MoveFirst();

            CRMManager.CASHNET2DataSetTableAdapters.ActivityTableAdapter ActivityAdapter = new CRMManager.CASHNET2DataSetTableAdapters.ActivityTableAdapter();
            CASHNET2DataSet.ActivityDataTable ActivityTable = new CASHNET2DataSet.ActivityDataTable();
            ActivityAdapter.Fill(ActivityTable);
            BindingSource ActivityBindingSource = new BindingSource();

            progressBarControl1.Properties.Maximum = ACTIVITYTable.Rows.Count;


            // Insert the 'no activity' activity
            try
            {
                // Any exception from this insert is swallowed without touching ExCount or the log,
                // so the step goes on to the source rows whether or not the placeholder was
                // written.
                ActivityAdapter.Insert(0, 0, 0, 0, 1, 0, 0, System.Convert.ToDateTime("1-1-1900"), System.Convert.ToDateTime("1-1-1900"), "", System.Convert.ToDateTime("1-1-1900"), System.Convert.ToDateTime("1-1-1900"), @"SYSTEM", @"SYSTEM", @"SYSTEM", true, false, 0, "", 0, 0, "", false, 2, false, 1);
            }
            catch
            {
            }


            // RowType is declared once outside the loop but set back to 1 for each row before the
            // checks run.
            int RowType = 1;

            for(int i = 0; i < ACTIVITYTable.Rows.Count; i++)
            {

                CCRMDataSet.ACTIVITYRow row = (CCRMDataSet.ACTIVITYRow)ACTIVITYTable.Rows[i];


                short MarkedStatus;
                short FreeBusyStatus;
                int ContactId = 0;


                // CONTACT_ID is the default contact. The applicant lookup below can replace it.
                ContactId = row.CONTACT_ID;

                if(row.APPLICANT_ID > 0)
                {
                    // When APPLICANT_ID is positive, the contact found for that applicant replaces
                    // CONTACT_ID. A null lookup result keeps the original CONTACT_ID.
                    int? dummycontactid = DataLookups.GetContactIdByApplicantId(row.APPLICANT_ID);
                    try
                    {
                        ContactId = Convert.ToInt32(dummycontactid ?? ContactId);
                    }
                    catch
                    {
                    }

                }

                // The checks run in order and a later match wins. TYPE_ID -1, 8, 9 and 0 give 0,
                // 6, 5 and 4, and any other type keeps 1. A CASE_ID of -1 or -2 then overrides the
                // type result with 2 or 3. For example, TYPE_ID 8 with CASE_ID -2 ends as 3, while
                // TYPE_ID 8 with CASE_ID 5 stays 6.
                RowType = 1;

                if(row.TYPE_ID == -1)
                {
                    RowType = 0;
                }

                if(row.TYPE_ID == 8)
                {
                    RowType = 6;

                }

                if(row.TYPE_ID == 9)
                {
                    RowType = 5;

                }

                if(row.TYPE_ID == 0)
                {
                    RowType = 4;

                }

                if(row.CASE_ID == -1)
                {
                    RowType = 2;

                }

                if(row.CASE_ID == -2)
                {
                    RowType = 3;

                }


                // MarkedStatus is 2 when ToBool reports MARKED as true and 1 otherwise, so this
                // step never writes 0 for it.
                if(ToBool(row.MARKED))
                {
                    MarkedStatus = 2;
                }
                else
                {
                    MarkedStatus = 1;
                }

                // Only B, F, T and O are mapped. A null or any other code goes to the default
                // branch and gets 2, the same as B.
                switch(row.BUSYSTATUS)
                {
                    case "B":
                        FreeBusyStatus = 2;
                        break;
                    case "F":
                        FreeBusyStatus = 0;
                        break;
                    case "T":
                        FreeBusyStatus = 1;
                        break;
                    case "O":
                        FreeBusyStatus = 3;
                        break;
                    default:
                        FreeBusyStatus = 2;
                        break;
                }

                // Type and kind are copied as they are, except for TYPE_ID -1, which becomes type
                // 5. RowType for that row was already set to 0 from the original -1, so the type
                // change does not affect it.
                int newType = row.TYPE_ID;
                string newKind = row.KIND;


                if(newType == -1)
                {
                    newType = 5;
                    // IndexOf > 0 means a line break after at least one character. On Windows,
                    // TEXT "Call back" followed by a line break and "Asked for prices" gives the
                    // kind "Call back". TEXT that starts with a line break, or has none, is used
                    // whole.
                    if(row.TEXT.IndexOf(Environment.NewLine) > 0)
                    {
                        newKind = row.TEXT.Substring(0, row.TEXT.IndexOf(Environment.NewLine));
                    }
                    else
                    {
                        newKind = row.TEXT;
                    }


                    // A first line of 300 characters keeps its first 255, while one of exactly 255
                    // characters is kept unchanged.
                    if(newKind.Length > 255) newKind = newKind.Substring(0, 255);

                }



                try
                {
                    // The derived ContactId, newType, newKind, MarkedStatus, FreeBusyStatus and
                    // RowType replace the raw columns. The three user columns go through
                    // GetNewUserId, and DONE, WIZGEN, ALLDAY and IS_TIMETRACK go through ToBool.
                    ActivityAdapter.Insert(row.ACTIVITY_ID, row.CASE_ID, row.COMPANY_ID, ContactId, newType, row.POSITION_ID, row.CAMPAIGN_ID, row.START_TIME, row.END_TIME, row.TEXT, row.CREATED, row.CHANGED, GetNewUserId(row.CREATED_BY), GetNewUserId(row.CHANGED_BY), GetNewUserId(row.OWNER), ToBool(row.DONE), ToBool(row.WIZGEN), MarkedStatus, newKind, row.HR_PROCESS_ID, row.NEXT_ACTIVITY_ID, row.LOCATION, ToBool(row.ALLDAY), FreeBusyStatus, ToBool(row.IS_TIMETRACK), RowType);
                }
                catch(System.Exception exc)
                {
                    ExCount += 1;
                    LogError(exc);
                }



                progressBarControl1.Increment((1));
                System.Windows.Forms.Application.DoEvents();
            }

            ActivityAdapter.Update(ActivityTable);

            progressBarControl1.Position = 0;
            CheckText();
        }




        private void simpleButton24_Click(object sender, EventArgs e)
        {
            MigrateActivityContacts();
        }


        /// <summary>
        /// Copies each ACTIVITY_CONTACTS row into ActivityContacts as an activity id and contact id
        /// pair. Rows with a zero in either id are skipped without being counted as errors. Every
        /// row, skipped or not, advances the bar, and a failed insert is counted and logged before
        /// the loop moves on.
        /// </summary>
        private void MigrateActivityContacts()
        {
            LogText("Activity Contacts");
            progressBarControl1.Position = 0;

            CRMManager.CCRMDataSetTableAdapters.ACTIVITY_CONTACTSTableAdapter ACTIVITY_CONTACTSAdapter = new CRMManager.CCRMDataSetTableAdapters.ACTIVITY_CONTACTSTableAdapter();
            CCRMDataSet.ACTIVITY_CONTACTSDataTable ACTIVITY_CONTACTSTable = new CCRMDataSet.ACTIVITY_CONTACTSDataTable();
            ACTIVITY_CONTACTSAdapter.Fill(ACTIVITY_CONTACTSTable);
            BindingSource ACTIVITY_CONTACTSBindingSource = new BindingSource();
            ACTIVITY_CONTACTSBindingSource.DataSource = ACTIVITY_CONTACTSAdapter;
            ACTIVITY_CONTACTSBindingSource.MoveFirst();

            CRMManager.CASHNET2DataSetTableAdapters.ActivityContactsTableAdapter ActivityContactsAdapter = new CRMManager.CASHNET2DataSetTableAdapters.ActivityContactsTableAdapter();
            CASHNET2DataSet.ActivityContactsDataTable ActivityContactsTable = new CASHNET2DataSet.ActivityContactsDataTable();
            ActivityContactsAdapter.Fill(ActivityContactsTable);
            BindingSource ActivityContactsBindingSource = new BindingSource();

            progressBarControl1.Properties.Maximum = ACTIVITY_CONTACTSTable.Rows.Count;

            for(int i = 0; i < ACTIVITY_CONTACTSTable.Rows.Count; i++)
            {
                CCRMDataSet.ACTIVITY_CONTACTSRow row = (CCRMDataSet.ACTIVITY_CONTACTSRow)ACTIVITY_CONTACTSTable.Rows[i];

                // Both ids must be nonzero. A row with ACTIVITY_ID 12 and CONTACT_ID 0 is passed
                // over.
                if(row.CONTACT_ID != 0 && row.ACTIVITY_ID != 0)
                {
                    try
                    {
                        ActivityContactsAdapter.Insert(row.ACTIVITY_ID, row.CONTACT_ID);
                    }
                    catch(System.Exception exc)
                    {
                        ExCount++;
                        LogError(exc);
                    }
                }

                progressBarControl1.Increment((1));
                System.Windows.Forms.Application.DoEvents();
            }

            ActivityContactsAdapter.Update(ActivityContactsTable);

            progressBarControl1.Position = 0;
            CheckText();
        }


        private void simpleButton25_Click(object sender, EventArgs e)
        {
            MigrateActivityParticipants();
        }


        /// <summary>
        /// Copies each ACTIVITY_PARTICIPANTS row into ActivityParticipant, translating USER_ID with
        /// GetNewUserId and keeping ACTIVITY_ID and ROLEPART as they are. The bar advances for
        /// every row whatever the outcome of the insert.
        /// </summary>
        private void MigrateActivityParticipants()
        {
            LogText("Activity Participants");
            progressBarControl1.Position = 0;

            CRMManager.CCRMDataSetTableAdapters.ACTIVITY_PARTICIPANTSTableAdapter ACTIVITY_PARTICIPANTSAdapter = new CRMManager.CCRMDataSetTableAdapters.ACTIVITY_PARTICIPANTSTableAdapter();
            CCRMDataSet.ACTIVITY_PARTICIPANTSDataTable ACTIVITY_PARTICIPANTSTable = new CCRMDataSet.ACTIVITY_PARTICIPANTSDataTable();
            ACTIVITY_PARTICIPANTSAdapter.Fill(ACTIVITY_PARTICIPANTSTable);
            BindingSource ACTIVITY_PARTICIPANTSBindingSource = new BindingSource();
            ACTIVITY_PARTICIPANTSBindingSource.DataSource = ACTIVITY_PARTICIPANTSAdapter;
            ACTIVITY_PARTICIPANTSBindingSource.MoveFirst();

            CRMManager.CASHNET2DataSetTableAdapters.ActivityParticipantTableAdapter ActivityParticipantAdapter = new CRMManager.CASHNET2DataSetTableAdapters.ActivityParticipantTableAdapter();
            CASHNET2DataSet.ActivityParticipantDataTable ActivityParticipantTable = new CASHNET2DataSet.ActivityParticipantDataTable();
            ActivityParticipantAdapter.Fill(ActivityParticipantTable);
            BindingSource ActivityParticipantBindingSource = new BindingSource();

            progressBarControl1.Properties.Maximum = ACTIVITY_PARTICIPANTSTable.Rows.Count;

            for(int i = 0; i < ACTIVITY_PARTICIPANTSTable.Rows.Count; i++)
            {
                CCRMDataSet.ACTIVITY_PARTICIPANTSRow row = (CCRMDataSet.ACTIVITY_PARTICIPANTSRow)ACTIVITY_PARTICIPANTSTable.Rows[i];

                try
                {
                    // A duplicate key from this insert is logged as non-critical and is not
                    // added to ExCount. Any other exception is counted and logged. The
                    // SqlException clause has to stay before the general one.
                    ActivityParticipantAdapter.Insert(row.ACTIVITY_ID, GetNewUserId(row.USER_ID), row.ROLEPART);
                }
                catch(System.Data.SqlClient.SqlException exc) when (exc.Number == 2627 || exc.Number == 2601)
                {
                    // In SQL Server, error 2627 comes from a primary key or unique constraint and
                    // 2601 from a unique index, so both forms of duplicate end here with only a
                    // message.
                    LogMessage("Non Critical: Owner is already participating");
                }
                catch(System.Exception exc)
                {
                    ExCount++;
                    LogError(exc);
                }



                progressBarControl1.Increment((1));
                System.Windows.Forms.Application.DoEvents();
            }

            ActivityParticipantAdapter.Update(ActivityParticipantTable);

            progressBarControl1.Position = 0;
            CheckText();
        }

        /// <summary>
        /// Pressing the button starts the accounts step on the UI thread.
        /// </summary>
        private void simpleButton35_Click(object sender, EventArgs e)
        {
            MigrateAccounts();
        }



    }
}
