/*
 * Migrates records from a CCRM data set into a CASHNET2 database for an import form. Forecast
 * items become orders with order details, and applicant-to-position rows, applicant tracks and
 * links are copied into their new tables; applicant photos move to contacts, and contacts who left
 * a company get their occupation updated. Most migration methods fill a source table and walk its
 * rows one at a time, inserting each into the target through a table adapter. A failed row raises
 * ExCount and is written out by LogError, while progressBarControl1 advances and
 * Application.DoEvents keeps the form responsive. Applicant ids are mapped to contact ids with
 * DataLookups.GetContactIdByApplicantId, and simpleButton1_Click_2 runs the migrations in a fixed
 * sequence.
 */
namespace CRMManager
{
	using CRMManager.CCRMDataSetTableAdapters;
	using DevExpress.XtraEditors;
	using System;
	using System.Windows.Forms;

	public partial class FormImport : XtraForm
	{
        public static int InsertOrder(int CompanyId,int ProjectId,int ContactId,int PeriodId,int OrderStatusId,string Heading,int DeliveryTermId,
                                        int PaymentTermId,bool DeliveryTermOverride,bool PaymentTermOverride,string Comments,string CommentsInternal,string Owner,
                                        string TemplateFile,int CampaignId,string InvoiceId,string StatusString)
        {
            // 0 means no existing order was found and is the signal to create one below.
            int OrderId = 0;

            if (ProjectId > 0)
            {
                CRMManager.CASHNET2DataSetTableAdapters.Order1TableAdapter ta = new CRMManager.CASHNET2DataSetTableAdapters.Order1TableAdapter();
                CASHNET2DataSet.Order1DataTable OMDT = new CASHNET2DataSet.Order1DataTable();
                // Only the first matching row is read, so if several orders share the project, the
                // first one returned by the query wins.
                ta.FillByProjectId(OMDT, ProjectId);



				if (OMDT.Rows.Count > 0)
				{
                    CASHNET2DataSet.Order1Row O1R = (CASHNET2DataSet.Order1Row)OMDT.Rows[0];
                    OrderId = O1R.OrderId;

				}
            }

            // only create order when project/order not already exists!


            if (OrderId == 0)
            {

                // Connection and command are released in nested finally blocks, so both are
                // disposed even when Open or ExecuteNonQuery throws. The exception still reaches
                // the caller, whose catch counts and logs it.
                System.Data.SqlClient.SqlConnection sqlConn = new System.Data.SqlClient.SqlConnection();

                try
                {
                    sqlConn.ConnectionString = CRMManager.Properties.Settings.Default.CASHNET2ConnectionString;
                    sqlConn.Open();

                    System.Data.SqlClient.SqlCommand sqlCmd = sqlConn.CreateCommand();

                    try
                    {
                        sqlCmd.CommandType = System.Data.CommandType.StoredProcedure;
                        sqlCmd.CommandText = "ccrm.spMigrateInsertOrder";

                        // The single Owner value fills the created-by, changed-by and owner
                        // parameters alike.
                        sqlCmd.Parameters.Add("@CreatedBy", System.Data.SqlDbType.VarChar).Value = Owner;
                        sqlCmd.Parameters.Add("@ChangedBy", System.Data.SqlDbType.VarChar).Value = Owner;
                        sqlCmd.Parameters.Add("@Owner", System.Data.SqlDbType.VarChar).Value = Owner;
                        sqlCmd.Parameters.Add("@Heading", System.Data.SqlDbType.NVarChar).Value = Heading;
                        sqlCmd.Parameters.Add("@InvoiceId", System.Data.SqlDbType.NVarChar).Value = InvoiceId;
                        sqlCmd.Parameters.Add("@StatusString", System.Data.SqlDbType.NVarChar).Value = StatusString;
                        sqlCmd.Parameters.Add("@Comments", System.Data.SqlDbType.NVarChar).Value = Comments;
                        sqlCmd.Parameters.Add("@CommentsInternal", System.Data.SqlDbType.NVarChar).Value = CommentsInternal;
                        sqlCmd.Parameters.Add("@TemplateFile", System.Data.SqlDbType.VarChar).Value = TemplateFile;
                        sqlCmd.Parameters.Add("@DeliveryTermOverride", System.Data.SqlDbType.Bit).Value = DeliveryTermOverride;
						sqlCmd.Parameters.Add("@PaymentTermOverride", System.Data.SqlDbType.Bit).Value = PaymentTermOverride;
                        sqlCmd.Parameters.Add("@CompanyId", System.Data.SqlDbType.Int).Value = CompanyId;
                        sqlCmd.Parameters.Add("@ContactId", System.Data.SqlDbType.Int).Value = ContactId;
                        sqlCmd.Parameters.Add("@ProjectId", System.Data.SqlDbType.Int).Value = ProjectId;
                        sqlCmd.Parameters.Add("@CampaignId", System.Data.SqlDbType.Int).Value = CampaignId;
                        sqlCmd.Parameters.Add("@DeliveryTermId", System.Data.SqlDbType.Int).Value = DeliveryTermId;
                        sqlCmd.Parameters.Add("@PaymentTermId", System.Data.SqlDbType.Int).Value = PaymentTermId;
                        sqlCmd.Parameters.Add("@PeriodId", System.Data.SqlDbType.Int).Value = PeriodId;
                        sqlCmd.Parameters.Add("@OrderStatusId", System.Data.SqlDbType.Int).Value = OrderStatusId;
                        // Every date parameter, including created and changed on, receives the
                        // same fixed date of 1 January 1900; no migrated value supplies a date to
                        // the order.
                        sqlCmd.Parameters.Add("@CreatedOn", System.Data.SqlDbType.DateTime).Value = System.Convert.ToDateTime("1-1-1900");
                        sqlCmd.Parameters.Add("@ChangedOn", System.Data.SqlDbType.DateTime).Value = System.Convert.ToDateTime("1-1-1900");
                        sqlCmd.Parameters.Add("@DateSuggestedLaunch", System.Data.SqlDbType.DateTime).Value = System.Convert.ToDateTime("1-1-1900");
                        sqlCmd.Parameters.Add("@DateForecasted", System.Data.SqlDbType.DateTime).Value = System.Convert.ToDateTime("1-1-1900");
                        sqlCmd.Parameters.Add("@DateOffered", System.Data.SqlDbType.DateTime).Value = System.Convert.ToDateTime("1-1-1900");
                        sqlCmd.Parameters.Add("@DateValidTo", System.Data.SqlDbType.DateTime).Value = System.Convert.ToDateTime("1-1-1900");
                        sqlCmd.Parameters.Add("@DateOrdered", System.Data.SqlDbType.DateTime).Value = System.Convert.ToDateTime("1-1-1900");
                        sqlCmd.Parameters.Add("@DateInvoiced", System.Data.SqlDbType.DateTime).Value = System.Convert.ToDateTime("1-1-1900");
                        sqlCmd.Parameters.Add("@DatePaid", System.Data.SqlDbType.DateTime).Value =  System.Convert.ToDateTime("1-1-1900");

                        // The procedure reports the new order's id through this output parameter;
                        // it must be added before execution to be filled in.
                        System.Data.SqlClient.SqlParameter outparam = new System.Data.SqlClient.SqlParameter();

                        outparam.ParameterName = "@New_Id";
                        outparam.SqlDbType = System.Data.SqlDbType.Int;
                        outparam.Direction = System.Data.ParameterDirection.Output;

                        sqlCmd.Parameters.Add(outparam);



                        sqlCmd.ExecuteNonQuery();

                        // Output values are only readable after ExecuteNonQuery returns. If the
                        // procedure leaves @New_Id as DBNull, the unboxing cast throws and the
                        // caller's catch handles it.
                        return (int)sqlCmd.Parameters["@New_Id"].Value;
                    }


                    finally
                    {
                        if (sqlCmd != null) ((IDisposable)sqlCmd).Dispose();
                    }
                }
                finally
                {
                    if (sqlConn != null) ((IDisposable)sqlConn).Dispose();
                }
            }

            else
            {
                return OrderId;
            }
        }

        /// <summary>
        /// Turns each FORECAST_ITEMS row into an order plus one order detail. InsertOrder finds or
        /// creates the order for the row's CASE_ID, and the detail is inserted directly through the
        /// OrderDetail adapter. Amounts and costs are converted to decimal, and flag fields go
        /// through ToBool. Order status, delivery and payment terms are passed as 0 and both
        /// override flags as false. A failure in either call ends that row, adds to ExCount and
        /// logs the message, and the loop moves on.
        /// </summary>
        private void MigrateForecast()
        {
            LogText("Forecast");
            this.progressBarControl1.Position = 0;

            CRMManager.CCRMDataSetTableAdapters.FORECAST_ITEMSTableAdapter ForecastItemsTa = new CRMManager.CCRMDataSetTableAdapters.FORECAST_ITEMSTableAdapter();

            CRMManager.CCRMDataSet.FORECAST_ITEMSDataTable FIDT = new CCRMDataSet.FORECAST_ITEMSDataTable();

            ForecastItemsTa.Fill(FIDT);

            System.Windows.Forms.BindingSource FIBS = new System.Windows.Forms.BindingSource();

            FIBS.DataSource = ForecastItemsTa;

            FIBS.MoveFirst();

            CRMManager.CASHNET2DataSetTableAdapters.OrderDetailTableAdapter od = new CRMManager.CASHNET2DataSetTableAdapters.OrderDetailTableAdapter();

            CASHNET2DataSet.OrderDetailDataTable ODDT = new CASHNET2DataSet.OrderDetailDataTable();

            od.Fill(ODDT);

            System.Windows.Forms.BindingSource ODBS = new System.Windows.Forms.BindingSource();

            // The maximum equals the row count, so one Increment per row fills the bar exactly.
            this.progressBarControl1.Properties.Maximum = FIDT.Rows.Count;

            int OrderId;
            string status;
            int numberchar;

            for (int i = 0; i < FIDT.Rows.Count; i++)
            {
                CCRMDataSet.FORECAST_ITEMSRow temprow = (CCRMDataSet.FORECAST_ITEMSRow)FIDT.Rows[i];

                // Same status cut as the button handler: values of 8 characters or fewer pass
                // through unchanged, longer ones keep their first 8 characters.
                numberchar = temprow.STATUS.Length;

                if (numberchar > 8)
                {
                    status = temprow.STATUS.Substring(0, 8);
                }
                else
                {
                    status = temprow.STATUS;
                }
                    
                

				try
				{
					// The order is created first because the detail needs its id. If InsertOrder
					// throws, the detail insert is skipped, so no detail is written without an
					// order. The order itself gets empty comments, template, invoice id and status
					// string.
					OrderId = InsertOrder(temprow.COMPANY_ID, temprow.CASE_ID, temprow.CONTACT_ID,
						temprow.PERIOD, 0, temprow.ITEMNAME,
						0, 0, false, false, "", "",
						 GetNewUserId(temprow.OWNER), "", temprow.CAMPAIGN_ID, "", "");
					// OrderId links the detail to its order. The shortened status goes on the
					// detail rather than the order, and GetNewUserId maps the row's OWNER again
					// for the detail.
					od.Insert(OrderId, temprow.ACCOUNT, GetNewUserId(temprow.OWNER),
						temprow.PERIOD, status,
						System.Convert.ToDecimal(temprow.AMOUNT),
						System.Convert.ToDecimal(temprow.COST1),
						System.Convert.ToDecimal(temprow.COST2),
						System.Convert.ToDecimal(temprow.COMM1),
						System.Convert.ToDecimal(temprow.COMM2),
						ToBool(temprow.COMPLETED),
						temprow.WEIGHT, temprow.NUMBER, temprow.ITEMNAME, 0,
						temprow.DISCOUNT, System.Convert.ToDecimal(temprow.LIST_PRICE),
						System.Convert.ToDecimal(temprow.DISC_UNIT_PRICE),
						ToBool(temprow.APPROVED),
						ToBool(temprow.FROZEN),
						System.Convert.ToDecimal(temprow.ADDON), temprow.REPEATS,
						System.Convert.ToDecimal(temprow.LOCAL_AMOUNT),
						temprow.LOCAL_CURRENCY, temprow.LOCAL_RATE, temprow.FORECAST_ID, temprow.COMMENT_ID);
				}
				catch (Exception exc)
				{
					ExCount++;

					LogError(exc);
				}

                this.progressBarControl1.Increment(1);

                // Lets the form repaint the progress bar and log memo while this long synchronous
                // loop runs on the UI thread.
                Application.DoEvents();
            }

            od.Update(ODDT);
            this.progressBarControl1.Position = 0;
            CheckText();
        }

        /// <summary>
        /// Copies each HR_APPTOPOS row into HR_PersonOnPosition, replacing APPLICANT_ID with the
        /// contact id returned by DataLookups.GetContactIdByApplicantId. POSITION_ID, STAGE and
        /// COMMENT pass through unchanged.
        /// </summary>
        private void MigrateHRAppToPos()
        {
            LogText("Applicant to Position");
            this.progressBarControl1.Position = 0;

            CRMManager.CCRMDataSetTableAdapters.HR_APPTOPOSTableAdapter HRAppToPosTa = new CRMManager.CCRMDataSetTableAdapters.HR_APPTOPOSTableAdapter();

            CCRMDataSet.HR_APPTOPOSDataTable HRAppToPosDT = new CCRMDataSet.HR_APPTOPOSDataTable();

            HRAppToPosTa.Fill(HRAppToPosDT);

            System.Windows.Forms.BindingSource HRAppToPosBS = new System.Windows.Forms.BindingSource();

            HRAppToPosBS.DataSource = HRAppToPosTa;

            HRAppToPosBS.MoveFirst();

            CRMManager.CASHNET2DataSetTableAdapters.HR_PersonOnPositionTableAdapter ppopta = new CRMManager.CASHNET2DataSetTableAdapters.HR_PersonOnPositionTableAdapter();

            CASHNET2DataSet.HR_PersonOnPositionDataTable ppopdt = new CASHNET2DataSet.HR_PersonOnPositionDataTable();

            ppopta.Fill(ppopdt);

            System.Windows.Forms.BindingSource ppopbs = new System.Windows.Forms.BindingSource();
            

            this.progressBarControl1.Properties.Maximum = HRAppToPosDT.Rows.Count;

            for (int i = 0; i < HRAppToPosDT.Rows.Count; i++)
            {
                CCRMDataSet.HR_APPTOPOSRow temprow = (CCRMDataSet.HR_APPTOPOSRow)HRAppToPosDT.Rows[i];

                // Stays 0 when the lookup finds no contact: Convert.ToInt32 of a null object
                // returns 0, and the empty catch keeps 0 on any other conversion failure.
                int contactid = 0;

                System.Int32? id = DataLookups.GetContactIdByApplicantId(temprow.APPLICANT_ID);

                try
                {
                    contactid = System.Convert.ToInt32(id);
                }
                catch
                {
                }

                try
                {
                    // The row is inserted even when contactid is 0; only insert failures are
                    // counted and logged.
                    ppopta.Insert(contactid, temprow.POSITION_ID, temprow.STAGE, temprow.COMMENT);


                }
				catch (Exception exc)
				{
					ExCount++;

					LogError(exc);
				}

                this.progressBarControl1.Increment(1);

                Application.DoEvents();
            }

            ppopta.Update(ppopdt);
            this.progressBarControl1.Position = 0;
            CheckText();
        }

	    /// <summary>
	    /// Appends to the end of memoEdit1 by moving the caret past the last character and
	    /// replacing the empty selection, followed by a blank line. Callers raise ExCount before
	    /// calling, so each message is prefixed with the running error count that includes this
	    /// error.
	    /// </summary>
	    private void LogError(Exception e)
	    {
	        this.memoEdit1.SelectionStart = this.memoEdit1.Text.Length;
            this.memoEdit1.SelectedText = this.ExCount.ToString() + " " + e.Message + System.Environment.NewLine + System.Environment.NewLine;
	    }

	    /// <summary>
	    /// Appends a plain message the same way as LogError, without the error count.
	    /// </summary>
	    private void LogMessage(string m)
	    {
            this.memoEdit1.SelectionStart = this.memoEdit1.Text.Length;
            this.memoEdit1.SelectedText = m + System.Environment.NewLine + System.Environment.NewLine;
	    }

	    private void xtraTabPageWelcome_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {

        }



        /// <summary>
        /// For every contact whose LEFT_COMPANY is "Y", calls UpdateOccupation with its from and to
        /// dates, false, and its contact and company ids. It then reports how many contacts
        /// qualified and how many updates changed rows. res counts qualifying contacts, chng counts
        /// updates that affected rows, and tot counts calls that returned without throwing.
        /// </summary>
        private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            int res = 0;
            int chng = 0;
            int tot = 0;

            CCRMDataSetTableAdapters.CONTACTTableAdapter cta = new CRMManager.CCRMDataSetTableAdapters.CONTACTTableAdapter();

            CCRMDataSet.CONTACTDataTable CDT = new CRMManager.CCRMDataSet.CONTACTDataTable();

            cta.Fill(CDT);

            System.Windows.Forms.BindingSource cBS = new System.Windows.Forms.BindingSource();

            cBS.DataSource = cta;

            cBS.MoveFirst();


            CRMManager.DBDirectTableAdapters.QueriesTableAdapter q = new CRMManager.DBDirectTableAdapters.QueriesTableAdapter();




            foreach (CCRMDataSet.CONTACTRow row in CDT.Rows)
            {
                // The comparison is exact and case-sensitive, so values such as "y" or "Y " do not
                // qualify.
                if (row.LEFT_COMPANY == "Y")
                {
                    res++;
                    DateTime from;
                    DateTime to;

                    // When reading FROM_DATE throws, as a typed row does for a null column, 1
                    // January 1900 is used instead. A TO_DATE that can't be read falls back to 1
                    // January 2000.
                    try
                    {
                        from = row.FROM_DATE;
                    }
                    catch
                    {
                        from = Convert.ToDateTime("1-1-1900");
                    }

                    try
                    {
                        to = row.TO_DATE;
                    }
                    catch
                    {
                        to = Convert.ToDateTime("1-1-2000");
                    }

                    try
                    {
                        // chng counts only updates that touched at least one row. Failures are
                        // counted and logged.
                        if (q.UpdateOccupation(from, to, false, row.CONTACT_ID, row.COMPANY_ID) > 0)
                        {
                            chng++;
                        }

                        tot++;

                    }
                    catch (Exception exc)
                    {
                        ExCount++;
                        LogError(exc);
                    }
                }
            }

            // With 5 qualifying contacts and 3 updates that touched rows, this shows "5 contacts
            // qualified for the update. 3 are updated."
            XtraMessageBox.Show(res.ToString() + " contacts qualified for the update. " + chng.ToString() + " are updated.", "Finished",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Information);

        }

        /// <summary>
        /// Relation names are migrated before the relations themselves.
        /// </summary>
        private void barButtonItem2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.MigrateProjectRelationNames();
            this.MigrateProjectRelations();
        }

        private void barButtonItem3_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

            this.MigrateLinks();

        }

        /// <summary>
        /// Copies LINKS rows into Links. An endpoint whose type is "appl" in any letter case is
        /// re-pointed to the contact found for that applicant, and its type becomes "Cont". Other
        /// endpoints keep their type and id, and CREATED_BY is mapped through GetNewUserId.
        /// </summary>
        private void MigrateLinks()
        {
            LogText("Links");
            this.progressBarControl1.Position = 0;

            CRMManager.CCRMDataSetTableAdapters.LINKSTableAdapter linksta = new CCRMDataSetTableAdapters.LINKSTableAdapter();

            CCRMDataSet.LINKSDataTable linksdt = new CCRMDataSet.LINKSDataTable();

            linksta.Fill(linksdt);

            System.Windows.Forms.BindingSource linksbs = new System.Windows.Forms.BindingSource();

            linksbs.DataSource = linksta;

            linksbs.MoveFirst();

            CRMManager.CASHNET2DataSetTableAdapters.LinksTableAdapter clinksta = new CRMManager.CASHNET2DataSetTableAdapters.LinksTableAdapter();

            CASHNET2DataSet.LinksDataTable clinksdt = new CASHNET2DataSet.LinksDataTable();

            clinksta.Fill(clinksdt);

            System.Windows.Forms.BindingSource clinksbs = new System.Windows.Forms.BindingSource();

            this.progressBarControl1.Properties.Maximum = linksdt.Rows.Count;
            for (int i = 0; i < linksdt.Rows.Count; i++)
            {
                CCRMDataSet.LINKSRow temprow = (CCRMDataSet.LINKSRow)linksdt.Rows[i];

                try
                {
                    string fromtype = temprow.FROM_TYPE;
                    string totype = temprow.TO_TYPE;
                    int fromid = temprow.FROM_ID;
                    int toid = temprow.TO_ID;

                    // A null FROM_TYPE or TO_TYPE throws here inside the outer try, so that link
                    // is counted and logged rather than inserted.
                    if (temprow.FROM_TYPE.ToLower() == "appl")
                    {
                        System.Int32? id = DataLookups.GetContactIdByApplicantId(temprow.FROM_ID);

                        try
                        {
                            // A null lookup result converts to 0 without throwing, so an applicant
                            // with no contact becomes contact 0 of type "Cont". The catch sets the
                            // id to 0 and keeps type "appl" only when conversion throws. Example:
                            // FROM_TYPE "APPL" and FROM_ID 12, whose applicant maps to contact 40,
                            // becomes 40 and "Cont".
                            fromid = System.Convert.ToInt32(id);
                            fromtype = "Cont";
                        }
                        catch
                        {
                            fromid = 0;
                        }
                    }

                    if (temprow.TO_TYPE.ToLower() == "appl")
                    {
                        System.Int32? id = DataLookups.GetContactIdByApplicantId(temprow.TO_ID);

                        try
                        {
                            toid = System.Convert.ToInt32(id);
                            totype = "Cont";
                        }
                        catch
                        {
                            toid = 0;
                        }
                    }

                    // Relation name, creation time and text are copied as they are, whatever
                    // happened to the endpoints.
                    clinksta.Insert(fromid, fromtype, toid, totype,
                        temprow.RELATION_NAME, temprow.CREATED,
                        GetNewUserId(temprow.CREATED_BY),
                        temprow.TEXT);
                }
				catch (Exception exc)
				{
					ExCount++;

					LogError(exc);
				}

                this.progressBarControl1.Increment(1);

                Application.DoEvents();
            }

            clinksta.Update(clinksdt);
            this.progressBarControl1.Position = 0;
            CheckText();
        }

        /// <summary>
        /// Converts each applicant's employment track into an Occupation for the mapped contact.
        /// TITLE fills two fields, and the numeric and most string fields are passed as 0 or "".
        /// Rows whose applicant has no contact are skipped without logging but still advance the
        /// progress bar.
        /// </summary>
        private void MigrateApplicantTrack()
        {

            LogText("Track to Occupations");
            this.progressBarControl1.Position = 0;

            CRMManager.CCRMDataSetTableAdapters.HR_APPLICANT_TRACKTableAdapter HRAppTrackta = new CRMManager.CCRMDataSetTableAdapters.HR_APPLICANT_TRACKTableAdapter();

            CCRMDataSet.HR_APPLICANT_TRACKDataTable HRAppTrackdt = new CCRMDataSet.HR_APPLICANT_TRACKDataTable();

            HRAppTrackta.Fill(HRAppTrackdt);

            System.Windows.Forms.BindingSource HRAppTrackbs = new System.Windows.Forms.BindingSource();

            HRAppTrackbs.DataSource = HRAppTrackta;

            HRAppTrackbs.MoveFirst();

            CRMManager.CASHNET2DataSetTableAdapters.OccupationTableAdapter ota = new CRMManager.CASHNET2DataSetTableAdapters.OccupationTableAdapter();

            CASHNET2DataSet.OccupationDataTable odt = new CASHNET2DataSet.OccupationDataTable();

            ota.Fill(odt);


            this.progressBarControl1.Properties.Maximum = HRAppTrackdt.Rows.Count;

            for (int i = 0; i < HRAppTrackdt.Rows.Count; i++)
            {
                CCRMDataSet.HR_APPLICANT_TRACKRow temprow = (CCRMDataSet.HR_APPLICANT_TRACKRow)HRAppTrackdt.Rows[i];

                int contactid = 0;

                System.Int32? id = DataLookups.GetContactIdByApplicantId(temprow.APPLICANT_ID);

                try
                {
                    contactid = System.Convert.ToInt32(id);
                }
                catch
                {
                }

                // Unlike the applicant-to-position migration, rows with no contact are not
                // inserted under contact 0.
                if (contactid != 0)
                {
                    try
                    {


                        // Start and end dates are built from whole years: FROM_YEAR 1998 becomes
                        // the string "1-1-1998", which parses as 1 January 1998. A year that can't
                        // be parsed as a date makes Convert.ToDateTime throw, and the catch counts
                        // and logs that row.
                        ota.Insert(contactid, temprow.COMPANY_ID, temprow.TITLE, 0, 0, "", "", "", "", temprow.TITLE,
                            false,
                            System.Convert.ToDateTime("1-1-" + temprow.FROM_YEAR.ToString()),
                            System.Convert.ToDateTime("1-1-" + temprow.TO_YEAR.ToString()), "",
                            temprow.NUM_REFERRING,temprow.COMPANY);
                    }
					catch (Exception exc)
					{
						ExCount++;

						LogError(exc);
					}

                }

                this.progressBarControl1.Increment(1);

                Application.DoEvents();


            }

            ota.Update(odt);

            this.progressBarControl1.Position = 0;
            CheckText();

        }

        /// <summary>
        /// Copies applicant base information onto contacts without running any other migration.
        /// </summary>
        private void barButtonItem4_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.utilCopyApplicantBaseInformationToContact();

        }

        private void barButtonItem5_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            MigrateApplicantInfo();
        }

        /// <summary>
        /// Same forecast migration as MigrateForecast, restricted to rows whose PERIOD is 0. Those
        /// rows get period 103 on both the order and the detail, instead of the row's own PERIOD.
        /// Rows with any other period are skipped silently but still advance the progress bar.
        /// </summary>
        private void barButtonItem4_ItemClick_1(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            {
                LogText("Forecast");
                this.progressBarControl1.Position = 0;

                CRMManager.CCRMDataSetTableAdapters.FORECAST_ITEMSTableAdapter ForecastItemsTa = new CRMManager.CCRMDataSetTableAdapters.FORECAST_ITEMSTableAdapter();

                CRMManager.CCRMDataSet.FORECAST_ITEMSDataTable FIDT = new CCRMDataSet.FORECAST_ITEMSDataTable();

                ForecastItemsTa.Fill(FIDT);

                System.Windows.Forms.BindingSource FIBS = new System.Windows.Forms.BindingSource();

                FIBS.DataSource = ForecastItemsTa;

                FIBS.MoveFirst();

                CRMManager.CASHNET2DataSetTableAdapters.OrderDetailTableAdapter od = new CRMManager.CASHNET2DataSetTableAdapters.OrderDetailTableAdapter();

                CASHNET2DataSet.OrderDetailDataTable ODDT = new CASHNET2DataSet.OrderDetailDataTable();

                od.Fill(ODDT);

                System.Windows.Forms.BindingSource ODBS = new System.Windows.Forms.BindingSource();

                this.progressBarControl1.Properties.Maximum = FIDT.Rows.Count;

                int OrderId;
                string status;
                int numberchar;

                for (int i = 0; i < FIDT.Rows.Count; i++)
                {
                    CCRMDataSet.FORECAST_ITEMSRow temprow = (CCRMDataSet.FORECAST_ITEMSRow)FIDT.Rows[i];

                    numberchar = temprow.STATUS.Length;

                    if (numberchar > 8)
                    {
                        // STATUS is cut only when longer than 8 characters, to its first 8:
                        // "0123456789" becomes "01234567".
                        status = temprow.STATUS.Substring(0, 8);
                    }
                    else
                    {
                        status = temprow.STATUS;
                    }

					try
					{

						// Only rows with PERIOD 0 are inserted here; rows MigrateForecast would
						// take with their own period are left out.
						if (temprow.PERIOD == 0)
						{
							OrderId = InsertOrder(temprow.COMPANY_ID, temprow.CASE_ID, temprow.CONTACT_ID,
								103, 0, temprow.ITEMNAME,
								0, 0, false, false, "", "", GetNewUserId(temprow.OWNER), "", temprow.CAMPAIGN_ID, "", "");

							od.Insert(OrderId, temprow.ACCOUNT, GetNewUserId(temprow.OWNER), 103,
								status,
								System.Convert.ToDecimal(temprow.AMOUNT),
								System.Convert.ToDecimal(temprow.COST1),
								System.Convert.ToDecimal(temprow.COST2),
								System.Convert.ToDecimal(temprow.COMM1),
								System.Convert.ToDecimal(temprow.COMM2),
								ToBool(temprow.COMPLETED),
								temprow.WEIGHT, temprow.NUMBER, temprow.ITEMNAME, 0,
								temprow.DISCOUNT, System.Convert.ToDecimal(temprow.LIST_PRICE),
								System.Convert.ToDecimal(temprow.DISC_UNIT_PRICE),
								ToBool(temprow.APPROVED),
								ToBool(temprow.FROZEN),
							System.Convert.ToDecimal(temprow.ADDON),
                            temprow.REPEATS,
								System.Convert.ToDecimal(temprow.LOCAL_AMOUNT),
								temprow.LOCAL_CURRENCY,
								temprow.LOCAL_RATE,
                                temprow.FORECAST_ID,
                                temprow.COMMENT_ID);

						}
					}
					catch (Exception exc)
					{
						ExCount++;

						LogError(exc);
					}

                    this.progressBarControl1.Increment(1);

                    Application.DoEvents();
                }

                od.Update(ODDT);
                this.progressBarControl1.Position = 0;
                CheckText();
            }
        }

        /// <summary>
        /// Activities are migrated before their contacts and participants.
        /// </summary>
        private void barButtonItem6_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.MigrateActivities();
            this.MigrateActivityContacts();
            this.MigrateActivityParticipants();

        }

        /// <summary>
        /// Copies each applicant's PHOTO onto its contact through UpdateContactPhotos. Unlike the
        /// other migrations, any exception is caught and ignored without raising ExCount or
        /// logging. Failed photos therefore don't appear in the exception total, and the loop
        /// simply moves on to the next applicant.
        /// </summary>
        private void barButtonItem7_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            LogText("Migrating Applicant Photos");
            this.progressBarControl1.Position = 0;

            CRMManager.CCRMDataSetTableAdapters.HR_APPLICANTTableAdapter cCRMDataSetHR_APPLICANTTableAdapter = new CRMManager.CCRMDataSetTableAdapters.HR_APPLICANTTableAdapter();

            CCRMDataSet.HR_APPLICANTDataTable hRAppDT = new CCRMDataSet.HR_APPLICANTDataTable();

            cCRMDataSetHR_APPLICANTTableAdapter.Fill(hRAppDT);

            System.Windows.Forms.BindingSource hrbs = new System.Windows.Forms.BindingSource();

            hrbs.DataSource = cCRMDataSetHR_APPLICANTTableAdapter;

            hrbs.MoveFirst();

            CRMManager.DBDirectTableAdapters.QueriesTableAdapter q = new CRMManager.DBDirectTableAdapters.QueriesTableAdapter();

           

            this.progressBarControl1.Properties.Maximum = hRAppDT.Rows.Count;

            for (int i = 0; i < hRAppDT.Rows.Count;i++)
            {
                CCRMDataSet.HR_APPLICANTRow temprow = (CCRMDataSet.HR_APPLICANTRow)hRAppDT.Rows[i];

                try
                {
                   
                        // Only applicants whose PHOTO reads as non-null are sent; a read that
                        // throws lands in the empty catch.
                        if (temprow.PHOTO != null)
                        {
                            q.UpdateContactPhotos(temprow.PHOTO, temprow.CONTACT_ID);
                        }
                    
                }
                catch { }

                this.progressBarControl1.Increment(1);

                Application.DoEvents();
            }

            this.progressBarControl1.Position = 0;
            CheckText();
        }

        /// <summary>
        /// Runs the full migration in a fixed sequence, logging start and end times around it.
        /// progressBarControlMain advances once after each of the first ten migrations. The final
        /// copy of applicant base information adds no step. Each migration is a synchronous call,
        /// so the next one starts only after the previous loop and its Update have finished.
        /// </summary>
        private void simpleButton1_Click_2(object sender, EventArgs e)
        {
            this.LogText(DateTime.Now.ToLongTimeString());
            this.CheckText();
            this.LogText("Making defaults");
            this.CheckText();


            this.MigrateProducts();
            this.progressBarControlMain.Increment(1);

            this.MigrateForecast();
            this.progressBarControlMain.Increment(1);

            this.MigrateCategories();
            this.progressBarControlMain.Increment(1);

            this.MigrateEjerlav();
            this.progressBarControlMain.Increment(1);

            this.MigrateMatrikel();
            this.progressBarControlMain.Increment(1);

            this.MigrateHRStageType();
            this.progressBarControlMain.Increment(1);

            this.MigrateHRAppToPos();
            this.progressBarControlMain.Increment(1);

            this.MigrateApplicantTrack();
            this.progressBarControlMain.Increment(1);

            this.MigrateLinks();
            this.progressBarControlMain.Increment(1);

            this.MigrateApplicantInfo();


            this.progressBarControlMain.Increment(1);

            this.utilCopyApplicantBaseInformationToContact();

            this.LogText(System.DateTime.Now.ToLongTimeString());
            this.CheckText();
            this.LogText("Finished");

            // ExCount collects failures from every step of the run and is not reset in this
            // method, so running again adds to the earlier total.
            this.LogText("Exceptions caught: " + ExCount.ToString());
            this.CheckText();
        }

        #region static fields

	    /// <summary>
	    /// Static, so the value is shared by all instances of the form; it starts as an empty
	    /// string.
	    /// </summary>
	    public static string DataFileName = "";

       
	    #endregion
	}
}
