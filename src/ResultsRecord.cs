/*
 * Holds one results record as a set of strings and writes part of it out as one separated line,
 * together with a matching column definition. Every backing field starts as the text NULL. All
 * setters but Am_depth_p's pass their input through an extension method (Truncate, HandleInteger,
 * C4PToMBDate or HandleTimeStamp) before storing it. The getters of those fields return "NULL"
 * whenever the stored text is "-9999". Serialize reads 67 of these getters in a fixed order and
 * joins them with Utility.ExportSeparator, while the static GetDefFileContents lists the 67 column
 * names in that same order after a FULLRESULTS line, so any change to one list must be made to the
 * other.
 */
namespace Selmetra.MetrLink
{
	using System.Text;
    using Selmetra.XCal.ExtensionMethods;

    /// <summary>
    /// An instance has no state beyond its string fields. A caller fills one object through the
    /// setters and then reads it with Serialize; any value never set comes out as NULL.
    /// </summary>
    internal class ResultsRecord
	{
        /// <summary>
        /// Every field below starts as the literal four-letter text NULL, not a null reference, so
        /// a record whose setter was never called still writes a visible NULL into that column of
        /// the serialized line.
        /// </summary>
        private string assetNumber = "NULL";
        /// <summary>
        /// Holds the output of C4PToMBDate, not the raw assigned text, because the conversion runs
        /// inside the setter.
        /// </summary>
        private string c2301 = "NULL";
        /// <summary>
        /// Its setter passes 8 to Truncate; no other setter uses 8.
        /// </summary>
        private string c2333 = "NULL";
        /// <summary>
        /// Holds what HandleInteger returns, as do the flag and count fields further down.
        /// </summary>
        private string row_num = "NULL";
        /// <summary>
        /// Its setter and Remark's pass 254 to Truncate, the largest number any setter here passes.
        /// </summary>
        private string test_desc = "NULL";
        /// <summary>
        /// Most measured quantities come as triples of a value, a _p field and a _u field. Their
        /// setters pass 32, 1 and 16 to Truncate, with the single exception of Am_depth_p.
        /// </summary>
        private string fixq = "NULL";
        private string fixq_p = "NULL";
        private string fixq_u = "NULL";
        private string varq = "NULL";
        private string varq_p = "NULL";
        private string varq_u = "NULL";
        private string lower_limit = "NULL";
        private string lower_limit_p = "NULL";
        private string lower_limit_u = "NULL";
        private string upper_limit = "NULL";
        private string upper_limit_p = "NULL";
        private string upper_limit_u = "NULL";
        /// <summary>
        /// A single field with no _p or _u companions; it is serialized as value 25.
        /// </summary>
        private string test_status = "NULL";
        /// <summary>
        /// This triple, std_uncert and cov_fac are settable, but neither Serialize nor
        /// GetDefFileContents includes them.
        /// </summary>
        private string exp_uncert = "NULL";
        private string exp_uncert_p = "NULL";
        private string exp_uncert_u = "NULL";
        private string std_uncert = "NULL";
        private string std_uncert_p = "NULL";
        private string std_uncert_u = "NULL";
        private string cov_fac = "NULL";
        /// <summary>
        /// Condition and remark are single fields. Remark's setter passes 254 to Truncate, as
        /// Test_desc's does.
        /// </summary>
        private string condition = "NULL";
        private string remark = "NULL";
        /// <summary>
        /// First triple in the serialized line, values 7 to 9, placed directly after test_step.
        /// </summary>
        private string cpt = "NULL";
        private string cpt_p = "NULL";
        private string cpt_u = "NULL";
        /// <summary>
        /// Set through HandleInteger; serialized as value 52, just before the fixq triple.
        /// </summary>
        private string fix_flag = "NULL";
        private string nominal = "NULL";
        private string nominal_p = "NULL";
        private string nominal_u = "NULL";
        /// <summary>
        /// Settable and readable, but left out of the serialized line.
        /// </summary>
        private string mod1 = "NULL";
        private string mod1_p = "NULL";
        private string mod1_u = "NULL";
        private string sys_actual = "NULL";
        private string sys_actual_p = "NULL";
        private string sys_actual_u = "NULL";
        /// <summary>
        /// Serialized as value 66 through HandleInteger, although the corr and corr_unc triples
        /// declared near it are not serialized.
        /// </summary>
        private string corr_flag = "NULL";
        private string uut_ind = "NULL";
        private string uut_ind_p = "NULL";
        private string uut_ind_u = "NULL";
        private string expv = "NULL";
        private string expv_p = "NULL";
        private string expv_u = "NULL";
        private string measurement = "NULL";
        private string measurement_p = "NULL";
        private string measurement_u = "NULL";
        private string meas_flag = "NULL";
        private string dev = "NULL";
        private string dev_p = "NULL";
        private string dev_u = "NULL";
        private string error = "NULL";
        private string error_p = "NULL";
        private string error_u = "NULL";
        private string rel_err = "NULL";
        private string rel_err_p = "NULL";
        private string rel_err_u = "NULL";
        private string corr = "NULL";
        private string corr_p = "NULL";
        private string corr_u = "NULL";
        /// <summary>
        /// Not serialized, like the corr triple above it.
        /// </summary>
        private string corr_unc = "NULL";
        private string corr_unc_p = "NULL";
        private string corr_unc_u = "NULL";
        /// <summary>
        /// A single field serialized as value 43, ahead of the tol_neg and tol_pos triples.
        /// </summary>
        private string tol_ref = "NULL";
        private string tol_neg = "NULL";
        private string tol_neg_p = "NULL";
        private string tol_neg_u = "NULL";
        private string tol_pos = "NULL";
        private string tol_pos_p = "NULL";
        private string tol_pos_u = "NULL";
        /// <summary>
        /// Serialized as values 19 to 21, ahead of dev, even though it is declared after the
        /// tol_neg and tol_pos triples.
        /// </summary>
        private string tol = "NULL";
        private string tol_p = "NULL";
        private string tol_u = "NULL";
        /// <summary>
        /// A single field serialized as value 50.
        /// </summary>
        private string tur = "NULL";
        /// <summary>
        /// This triple, uncert_method and nthrow are not serialized.
        /// </summary>
        private string tol_err = "NULL";
        private string tol_err_p = "NULL";
        private string tol_err_u = "NULL";
        private string uncert_method = "NULL";
        /// <summary>
        /// Set through HandleInteger and not serialized, unlike num_meas, which also uses
        /// HandleInteger but is value 26.
        /// </summary>
        private string nthrow = "NULL";
        private string num_meas = "NULL";
        private string sdev = "NULL";
        private string sdev_p = "NULL";
        private string sdev_u = "NULL";
        /// <summary>
        /// Noisy_flag and reliable_flag are serialized as values 51 and 67. The st_t_flag, ws_flag
        /// and dominant fields below go through the same HandleInteger setter but are not
        /// serialized.
        /// </summary>
        private string noisy_flag = "NULL";
        private string reliable_flag = "NULL";
        private string st_t = "NULL";
        private string st_t_flag = "NULL";
        private string ws_flag = "NULL";
        private string dominant = "NULL";
        /// <summary>
        /// df1 to df10 and deg_free are single fields whose setters pass 16 to Truncate; none of
        /// them is serialized.
        /// </summary>
        private string df1 = "NULL";
        private string df2 = "NULL";
        private string df3 = "NULL";
        private string df4 = "NULL";
        private string df5 = "NULL";
        private string df6 = "NULL";
        private string df7 = "NULL";
        private string df8 = "NULL";
        private string df9 = "NULL";
        private string df10 = "NULL";
        private string deg_free = "NULL";
        /// <summary>
        /// Ten triples, u1 to u10, follow the 32, 1, 16 pattern. None of them appears in the
        /// serialized line.
        /// </summary>
        private string u1 = "NULL";
        private string u1_p = "NULL";
        private string u1_u = "NULL";
        private string u2 = "NULL";
        private string u2_p = "NULL";
        private string u2_u = "NULL";
        private string u3 = "NULL";
        private string u3_p = "NULL";
        private string u3_u = "NULL";
        private string u4 = "NULL";
        private string u4_p = "NULL";
        private string u4_u = "NULL";
        private string u5 = "NULL";
        private string u5_p = "NULL";
        private string u5_u = "NULL";
        private string u6 = "NULL";
        private string u6_p = "NULL";
        private string u6_u = "NULL";
        private string u7 = "NULL";
        private string u7_p = "NULL";
        private string u7_u = "NULL";
        private string u8 = "NULL";
        private string u8_p = "NULL";
        private string u8_u = "NULL";
        private string u9 = "NULL";
        private string u9_p = "NULL";
        private string u9_u = "NULL";
        private string u10 = "NULL";
        private string u10_p = "NULL";
        private string u10_u = "NULL";
        /// <summary>
        /// c1 to c10 are single fields, each set through Truncate with 32 and none serialized. They
        /// are separate from c2301 and c2333.
        /// </summary>
        private string c1 = "NULL";
        private string c2 = "NULL";
        private string c3 = "NULL";
        private string c4 = "NULL";
        private string c5 = "NULL";
        private string c6 = "NULL";
        private string c7 = "NULL";
        private string c8 = "NULL";
        private string c9 = "NULL";
        private string c10 = "NULL";
        /// <summary>
        /// Two triples plus dom_uncert below, none serialized.
        /// </summary>
        private string s1 = "NULL";
        private string s1_p = "NULL";
        private string s1_u = "NULL";
        private string s2 = "NULL";
        private string s2_p = "NULL";
        private string s2_u = "NULL";
        private string dom_uncert = "NULL";
        private string dom_uncert_p = "NULL";
        private string dom_uncert_u = "NULL";
        /// <summary>
        /// Serialized as value 6 and set through Truncate with 128, a number only this setter uses.
        /// It is distinct from test_step2 at the end of the list.
        /// </summary>
        private string test_step = "NULL";
        /// <summary>
        /// Fsc and accred are single fields that are not serialized. Accred's setter passes 4 to
        /// Truncate, a number no other setter uses.
        /// </summary>
        private string fsc = "NULL";
        /// <summary>
        /// Serialized as value 65, the only field of this block that Serialize reads.
        /// </summary>
        private string result_type = "NULL";
        private string accred = "NULL";
        /// <summary>
        /// The guardband fields, sys_acc and sys_cov_fac are all settable but not serialized.
        /// </summary>
        private string guardband_meth = "NULL";
        private string guardband_ll = "NULL";
        private string guardband_ll_p = "NULL";
        private string guardband_ll_u = "NULL";
        private string guardband_ul = "NULL";
        private string guardband_ul_p = "NULL";
        private string guardband_ul_u = "NULL";
        private string sys_acc = "NULL";
        private string sys_acc_p = "NULL";
        private string sys_acc_u = "NULL";
        private string sys_cov_fac = "NULL";
        /// <summary>
        /// Serialized as values 30 to 32. The uut_res triple after it is not serialized.
        /// </summary>
        private string uut_range = "NULL";
        private string uut_range_p = "NULL";
        private string uut_range_u = "NULL";
        private string uut_res = "NULL";
        private string uut_res_p = "NULL";
        private string uut_res_u = "NULL";
        /// <summary>
        /// From sense down to test_step2, no field is read by Serialize.
        /// </summary>
        private string sense = "NULL";
        private string i_imped = "NULL";
        private string i_imped_p = "NULL";
        private string i_imped_u = "NULL";
        private string o_imped1 = "NULL";
        private string o_imped1_p = "NULL";
        private string o_imped1_u = "NULL";
        private string o_imped2 = "NULL";
        private string o_imped2_p = "NULL";
        private string o_imped2_u = "NULL";
        /// <summary>
        /// The wave1 block and the wave2 block further down each start with a single wave field set
        /// through Truncate with 32, followed by triples on the usual pattern.
        /// </summary>
        private string wave1 = "NULL";
        private string ampl1 = "NULL";
        private string ampl1_p = "NULL";
        private string ampl1_u = "NULL";
        private string freq1 = "NULL";
        private string freq1_p = "NULL";
        private string freq1_u = "NULL";
        private string per1 = "NULL";
        private string per1_p = "NULL";
        private string per1_u = "NULL";
        private string pulse_width = "NULL";
        private string pulse_width_p = "NULL";
        private string pulse_width_u = "NULL";
        private string dc_offset = "NULL";
        private string dc_offset_p = "NULL";
        private string dc_offset_u = "NULL";
        private string duty_cycle = "NULL";
        private string duty_cycle_p = "NULL";
        private string duty_cycle_u = "NULL";
        private string rise = "NULL";
        private string rise_p = "NULL";
        private string rise_u = "NULL";
        private string fall = "NULL";
        private string fall_p = "NULL";
        private string fall_u = "NULL";
        private string trigger_skew = "NULL";
        private string trigger_skew_p = "NULL";
        private string trigger_skew_u = "NULL";
        private string video = "NULL";
        /// <summary>
        /// Polarity, rtd_type and mod_source are single fields set through Truncate with 16;
        /// tc_type and video use 32.
        /// </summary>
        private string polarity = "NULL";
        private string rtd_type = "NULL";
        private string rtd_nom_res = "NULL";
        private string rtd_nom_res_p = "NULL";
        private string rtd_nom_res_u = "NULL";
        private string tc_type = "NULL";
        private string mod_source = "NULL";
        private string am_depth = "NULL";
        /// <summary>
        /// Its setter stores the assigned text as given, with no Truncate call, unlike every other
        /// _p field.
        /// </summary>
        private string am_depth_p = "NULL";
        private string am_depth_u = "NULL";
        private string fm_dev = "NULL";
        private string fm_dev_p = "NULL";
        private string fm_dev_u = "NULL";
        private string phase_dev = "NULL";
        private string phase_dev_p = "NULL";
        private string phase_dev_u = "NULL";
        private string wave2 = "NULL";
        private string ampl2 = "NULL";
        private string ampl2_p = "NULL";
        private string ampl2_u = "NULL";
        private string freq2 = "NULL";
        private string freq2_p = "NULL";
        private string freq2_u = "NULL";
        private string per2 = "NULL";
        private string per2_p = "NULL";
        private string per2_u = "NULL";
        private string power = "NULL";
        private string power_p = "NULL";
        private string power_u = "NULL";
        private string phase = "NULL";
        private string phase_p = "NULL";
        private string phase_u = "NULL";
        /// <summary>
        /// Dpf and dpf_polarity are single fields whose setters pass 16 to Truncate.
        /// </summary>
        private string dpf = "NULL";
        private string dpf_polarity = "NULL";
        /// <summary>
        /// Created and editlogtime hold the output of HandleTimeStamp. Createdby and modifiedby go
        /// through Truncate with 16. None of the four is serialized.
        /// </summary>
        private string created = "NULL";
        private string createdby = "NULL";
        private string editlogtime = "NULL";
        private string modifiedby = "NULL";
        /// <summary>
        /// Set through Truncate with 16 and never serialized; it does not share a value with
        /// test_step.
        /// </summary>
        private string test_step2 = "NULL";
        /// <summary>
        /// These three start empty, and nothing assigns them, so their getters return an empty
        /// string.
        /// </summary>
        private string fields = string.Empty;
        /// <summary>
        /// No getter maps "-9999" for these, so whatever text they hold is returned as is.
        /// </summary>
        private string values = string.Empty;
        private string sql = string.Empty;

		/// <summary>
		/// The constructor has no body. Every field already gets its starting value from its
		/// initializer, so a new record reads NULL everywhere and empty text for Sql, Fields and
		/// Values.
		/// </summary>
		public ResultsRecord()
		{
		}

        /// <summary>
        /// Serialized as value 1, under the column named 4201 in the definition file. Its setter
        /// passes 60 to Truncate, a number no other setter uses.
        /// </summary>
        internal string AssetNumber
        {
            // The text "-9999" is read as absent. A stored "-9999" comes back as "NULL", the same
            // as a field that was never set, and any other text, including an empty string, is
            // returned unchanged. Every data property below repeats this check.
            get
            {   
                if(assetNumber == "-9999")
                    return "NULL";
                else
                    return assetNumber;
            }
            set
            {
                // The getter's "-9999" check runs on what Truncate returns, not on the raw
                // assigned text.
                assetNumber = value.Truncate(60);
            }

        }

        /// <summary>
        /// Serialized as value 2, under the column named 2301. Unlike most text properties, it does
        /// not call Truncate.
        /// </summary>
        internal string C2301
        {
            get
            {
                if (c2301 == "-9999")
                    return "NULL";
                else
                    return c2301;
            }
            set
            {
                // The conversion happens when the value is assigned, so reading the property back
                // gives C4PToMBDate's result, not the assigned text.
                c2301 = value.C4PToMBDate();
            }
        }
        /// <summary>
        /// Serialized as value 3, under the column named 2333.
        /// </summary>
        internal string C2333
        {
            get
            {
                if (c2333 == "-9999")
                    return "NULL";
                else
                    return c2333;
            }
            set
            {
                c2333 = value.Truncate(8);
            }
        }

        /// <summary>
        /// Serialized as value 4. The stored text is what HandleInteger returns, and the getter's
        /// "-9999" check applies to that result.
        /// </summary>
        internal string Row_num
        {
            get
            {
                if (row_num == "-9999")
                    return "NULL";
                else
                    return row_num;
            }
            set
            {
                row_num = value.HandleInteger();                
            }
        }

        /// <summary>
        /// Serialized as value 5, directly before Test_step.
        /// </summary>
        internal string Test_desc
        {
            get
            {
                if (test_desc == "-9999")
                    return "NULL";
                else
                    return test_desc;
            }
            set
            {
                test_desc = value.Truncate(254);
            }
        }
    
        /// <summary>
        /// Serialized as value 53, directly after Fix_flag. Fixq_p and Fixq_u follow as 54 and 55,
        /// and the definition file spells these column names with a capital F.
        /// </summary>
        internal string Fixq
        {
            get
            {
                if (fixq == "-9999")
                    return "NULL";
                else
                    return fixq;
            }
            set
            {
                fixq = value.Truncate(32);
            }
        }

        /// <summary>
        /// Serialized as value 54. Like every _p setter except Am_depth_p's, it passes 1 to
        /// Truncate.
        /// </summary>
        internal string Fixq_p
        {
            get
            {
                if (fixq_p == "-9999")
                    return "NULL";
                else
                    return fixq_p;
            }
            set
            {                
                fixq_p = value.Truncate(1);
            }
        }

        /// <summary>
        /// Serialized as value 55. Every _u setter in the class passes 16 to Truncate.
        /// </summary>
        internal string Fixq_u
        {
            get
            {
                if (fixq_u == "-9999")
                    return "NULL";
                else
                    return fixq_u;
            }
            set
            {
                fixq_u = value.Truncate(16);
            }
        }


        /// <summary>
        /// Values 56 to 58 are Varq, Varq_p and Varq_u, on the same 32, 1, 16 pattern as Fixq.
        /// </summary>
        internal string Varq
        {
            get
            {
                if (varq == "-9999")
                    return "NULL";
                else
                    return varq;
            }
            set
            {
                varq = value.Truncate(32);
            }
        }

        /// <summary>
        /// Serialized as value 57.
        /// </summary>
        internal string Varq_p
        {
            get
            {
                if (varq_p == "-9999")
                    return "NULL";
                else
                    return varq_p;
            }
            set
            {
                varq_p = value.Truncate(1);
            }
        }

        /// <summary>
        /// Serialized as value 58.
        /// </summary>
        internal string Varq_u
        {
            get
            {
                if (varq_u == "-9999")
                    return "NULL";
                else
                    return varq_u;
            }
            set
            {
                varq_u = value.Truncate(16);
            }
        }

        /// <summary>
        /// Values 59 to 61 are this triple, and the Upper_limit triple follows as 62 to 64.
        /// </summary>
        internal string Lower_limit
        {
            get
            {
                if (lower_limit == "-9999")
                    return "NULL";
                else
                    return lower_limit;
            }
            set
            {
                lower_limit = value.Truncate(32);
            }
        }
    
        /// <summary>
        /// Serialized as value 60.
        /// </summary>
        internal string Lower_limit_p
        {
            get
            {
                if (lower_limit_p == "-9999")
                    return "NULL";
                else
                    return lower_limit_p;
            }
            set
            {
                lower_limit_p = value.Truncate(1);
            }
        }

        /// <summary>
        /// Serialized as value 61.
        /// </summary>
        internal string Lower_limit_u
        {
            get
            {
                if (lower_limit_u == "-9999")
                    return "NULL";
                else
                    return lower_limit_u;
            }
            set
            {
                lower_limit_u = value.Truncate(16);
            }
        }

        /// <summary>
        /// Values 62 to 64, the last triple in the serialized line before Result_type, Corr_flag
        /// and Reliable_flag.
        /// </summary>
        internal string Upper_limit
        {
            get
            {
                if (upper_limit == "-9999")
                    return "NULL";
                else
                    return upper_limit;
            }
            set
            {                
                upper_limit = value.Truncate(32);                
            }
        }

        /// <summary>
        /// Serialized as value 63.
        /// </summary>
        internal string Upper_limit_p
        {
            get
            {
                if (upper_limit_p == "-9999")
                    return "NULL";
                else
                    return upper_limit_p;
            }
            set
            {
                upper_limit_p = value.Truncate(1);
            }
        }

        /// <summary>
        /// Serialized as value 64.
        /// </summary>
        internal string Upper_limit_u
        {
            get
            {
                if (upper_limit_u == "-9999")
                    return "NULL";
                else
                    return upper_limit_u;
            }
            set
            {
                upper_limit_u = value.Truncate(16);
            }
        }
    
        /// <summary>
        /// Serialized as value 25, between the Dev triple and Num_meas.
        /// </summary>
        internal string Test_status
        {
            get
            {
                if (test_status == "-9999")
                    return "NULL";
                else
                    return test_status;
            }
            set
            {
                test_status = value.Truncate(32);
            }
        }

        /// <summary>
        /// Not read by Serialize and not listed by GetDefFileContents; this triple can only be
        /// reached through its properties.
        /// </summary>
        internal string Exp_uncert
        {
            get
            {
                if (exp_uncert == "-9999")
                    return "NULL";
                else
                    return exp_uncert;
            }
            set
            {
                exp_uncert = value.Truncate(32);
            }
        }

        /// <summary>
        /// Not serialized.
        /// </summary>
        internal string Exp_uncert_p
        {
            get
            {
                if (exp_uncert_p == "-9999")
                    return "NULL";
                else
                    return exp_uncert_p;
            }
            set
            {
                exp_uncert_p = value.Truncate(1);
            }
        }
    
        /// <summary>
        /// Not serialized.
        /// </summary>
        internal string Exp_uncert_u
        {
            get
            {
                if (exp_uncert_u == "-9999")
                    return "NULL";
                else
                    return exp_uncert_u;
            }
            set
            {
                exp_uncert_u = value.Truncate(16);
            }
        }

        /// <summary>
        /// Not serialized, like the Exp_uncert triple above it.
        /// </summary>
        internal string Std_uncert
        {
            get
            {
                if (std_uncert == "-9999")
                    return "NULL";
                else
                    return std_uncert;
            }
            set
            {
                std_uncert = value.Truncate(32);
            }
        }
    
        /// <summary>
        /// Not serialized.
        /// </summary>
        internal string Std_uncert_p
        {
            get
            {
                if (std_uncert_p == "-9999")
                    return "NULL";
                else
                    return std_uncert_p;
            }
            set
            {
                std_uncert_p = value.Truncate(1);
            }
        }

        /// <summary>
        /// Not serialized.
        /// </summary>
        internal string Std_uncert_u
        {
            get
            {
                if (std_uncert_u == "-9999")
                    return "NULL";
                else
                    return std_uncert_u;
            }
            set
            {
                std_uncert_u = value.Truncate(16);
            }
        }

        /// <summary>
        /// A single property that is not serialized. Its setter passes 32 to Truncate even though
        /// it has no _p or _u companions.
        /// </summary>
        internal string Cov_fac
        {
            get
            {
                if (cov_fac == "-9999")
                    return "NULL";
                else
                    return cov_fac;
            }
            set
            {
                cov_fac = value.Truncate(32);
            }
        }

        /// <summary>
        /// A single property set through Truncate with 32 and left out of the serialized line.
        /// </summary>
        internal string Condition
        {
            get
            {
                if (condition == "-9999")
                    return "NULL";
                else
                    return condition;
            }
            set
            {
                condition = value.Truncate(32);
            }
        }

        /// <summary>
        /// Not serialized. Its setter passes 254 to Truncate, the same number Test_desc's setter
        /// uses.
        /// </summary>
        internal string Remark
        {
            get
            {
                if (remark == "-9999")
                    return "NULL";
                else
                    return remark;
            }
            set
            {
                remark = value.Truncate(254);
            }
        }

        /// <summary>
        /// Values 7 to 9 are Cpt, Cpt_p and Cpt_u, the first triple in the serialized line.
        /// </summary>
        internal string Cpt
        {
            get
            {
                if (cpt == "-9999")
                    return "NULL";
                else
                    return cpt;
            }
            set
            {
                cpt = value.Truncate(32);
            }
        }

        /// <summary>
        /// Serialized as value 8.
        /// </summary>
        internal string Cpt_p
        {
            get
            {
                if (cpt_p == "-9999")
                    return "NULL";
                else
                    return cpt_p;
            }
            set
            {
                cpt_p = value.Truncate(1);
            }
        }

        /// <summary>
        /// Serialized as value 9.
        /// </summary>
        internal string Cpt_u
        {
            get
            {
                if (cpt_u == "-9999")
                    return "NULL";
                else
                    return cpt_u;
            }
            set
            {
                cpt_u = value.Truncate(16);
            }
        }

        /// <summary>
        /// Serialized as value 52. Like Row_num, Corr_flag, Meas_flag, Nthrow, Num_meas,
        /// Noisy_flag, Reliable_flag, St_t_flag, Ws_flag and Dominant, it is set through
        /// HandleInteger rather than Truncate.
        /// </summary>
        internal string Fix_flag
        {
            get
            {
                if (fix_flag == "-9999")
                    return "NULL";
                else
                    return fix_flag;
            }
            set
            {
                fix_flag = value.HandleInteger();
            }
        }

        /// <summary>
        /// Values 34 to 36 are this triple, placed right after Meas_flag.
        /// </summary>
        internal string Nominal
        {
            get
            {
                if (nominal == "-9999")
                    return "NULL";
                else
                    return nominal;
            }
            set
            {
                nominal = value.Truncate(32);

            }
        }

        /// <summary>
        /// Serialized as value 35.
        /// </summary>
        internal string Nominal_p
        {
            get
            {
                if (nominal_p == "-9999")
                    return "NULL";
                else
                    return nominal_p;
            }
            set
            {
                nominal_p = value.Truncate(1);
            }
        }

        /// <summary>
        /// Serialized as value 36.
        /// </summary>
        internal string Nominal_u
        {
            get
            {
                if (nominal_u == "-9999")
                    return "NULL";
                else
                    return nominal_u;
            }
            set
            {
                nominal_u = value.Truncate(16);
            }
        }

        /// <summary>
        /// This triple is settable but not serialized.
        /// </summary>
        internal string Mod1
        {
            get
            {
                if (mod1 == "-9999")
                    return "NULL";
                else
                    return mod1;
            }
            set
            {
                mod1 = value.Truncate(32);
            }
        }

        /// <summary>
        /// Not serialized.
        /// </summary>
        internal string Mod1_p
        {
            get
            {
                if (mod1_p == "-9999")
                    return "NULL";
                else
                    return mod1_p;
            }
            set
            {
                mod1_p = value.Truncate(1);
            }
        }

        /// <summary>
        /// Not serialized.
        /// </summary>
        internal string Mod1_u
        {
            get
            {
                if (mod1_u == "-9999")
                    return "NULL";
                else
                    return mod1_u;
            }
            set
            {
                mod1_u = value.Truncate(16);
            }
        }

        /// <summary>
        /// Values 10 to 12 are this triple, directly after the Cpt triple.
        /// </summary>
        internal string Sys_actual
        {
            get
            {
                if (sys_actual == "-9999")
                    return "NULL";
                else
                    return sys_actual;
            }
            set
            {
                sys_actual = value.Truncate(32);
            }
        }

        /// <summary>
        /// Serialized as value 11.
        /// </summary>
        internal string Sys_actual_p
        {
            get
            {
                if (sys_actual_p == "-9999")
                    return "NULL";
                else
                    return sys_actual_p;
            }
            set
            {
                sys_actual_p = value.Truncate(1);
            }
        }

        /// <summary>
        /// Serialized as value 12.
        /// </summary>
        internal string Sys_actual_u
        {
            get
            {
                if (sys_actual_u == "-9999")
                    return "NULL";
                else
                    return sys_actual_u;
            }
            set
            {
                sys_actual_u = value.Truncate(16);
            }
        }

        /// <summary>
        /// Serialized as value 66, the second-to-last value. It is set through HandleInteger.
        /// </summary>
        internal string Corr_flag
        {
            get
            {
                if (corr_flag == "-9999")
                    return "NULL";
                else
                    return corr_flag;
            }
            set
            {
                corr_flag = value.HandleInteger();
            }
        }

        /// <summary>
        /// Values 13 to 15 are this triple.
        /// </summary>
        internal string Uut_ind
        {
            get
            {
                if (uut_ind == "-9999")
                    return "NULL";
                else
                    return uut_ind;
            }
            set
            {
                uut_ind = value.Truncate(32);
            }
        }

        /// <summary>
        /// Serialized as value 14.
        /// </summary>
        internal string Uut_ind_p
        {
            get
            {
                if (uut_ind_p == "-9999")
                    return "NULL";
                else
                    return uut_ind_p;
            }
            set
            {
                uut_ind_p = value.Truncate(1);
            }
        }

        /// <summary>
        /// Serialized as value 15.
        /// </summary>
        internal string Uut_ind_u
        {
            get
            {
                if (uut_ind_u == "-9999")
                    return "NULL";
                else
                    return uut_ind_u;
            }
            set
            {
                uut_ind_u = value.Truncate(16);
            }
        }

        /// <summary>
        /// This triple is not serialized.
        /// </summary>
        internal string Expv
        {
            get
            {
                if (expv == "-9999")
                    return "NULL";
                else
                    return expv;
            }
            set
            {
                expv = value.Truncate(32);
            }
        }

        /// <summary>
        /// Not serialized.
        /// </summary>
        internal string Expv_p
        {
            get
            {
                if (expv_p == "-9999")
                    return "NULL";
                else
                    return expv_p;
            }
            set
            {
                expv_p = value.Truncate(1);
            }
        }

        /// <summary>
        /// Not serialized.
        /// </summary>
        internal string Expv_u
        {
            get
            {
                if (expv_u == "-9999")
                    return "NULL";
                else
                    return expv_u;
            }
            set
            {
                expv_u = value.Truncate(16);
            }
        }

        /// <summary>
        /// Values 16 to 18 are this triple, placed before the Tol triple.
        /// </summary>
        internal string Measurement
        {
            get
            {
                if (measurement == "-9999")
                    return "NULL";
                else
                    return measurement;
            }
            set
            {
                measurement = value.Truncate(32);
            }
        }

        /// <summary>
        /// Serialized as value 17.
        /// </summary>
        internal string Measurement_p
        {
            get
            {
                if (measurement_p == "-9999")
                    return "NULL";
                else
                    return measurement_p;
            }
            set
            {
                measurement_p = value.Truncate(1);
            }
        }

        /// <summary>
        /// Serialized as value 18.
        /// </summary>
        internal string Measurement_u
        {
            get
            {
                if (measurement_u == "-9999")
                    return "NULL";
                else
                    return measurement_u;
            }
            set
            {
                measurement_u = value.Truncate(16);
            }
        }

        /// <summary>
        /// Serialized as value 33, between the Uut_range triple and Nominal. It is set through
        /// HandleInteger.
        /// </summary>
        internal string Meas_flag
        {
            get
            {
                if (meas_flag == "-9999")
                    return "NULL";
                else
                    return meas_flag;
            }
            set
            {
                meas_flag = value.HandleInteger();
            }
        }

        /// <summary>
        /// Values 22 to 24 are this triple, after the Tol triple even though Tol is declared later.
        /// </summary>
        internal string Dev
        {
            get
            {
                if (dev == "-9999")
                    return "NULL";
                else
                    return dev;
            }
            set
            {
                dev = value.Truncate(32);
            }
        }

        /// <summary>
        /// Serialized as value 23.
        /// </summary>
        internal string Dev_p
        {
            get
            {
                if (dev_p == "-9999")
                    return "NULL";
                else
                    return dev_p;
            }
            set
            {
                dev_p = value.Truncate(1);
            }
        }

        /// <summary>
        /// Serialized as value 24.
        /// </summary>
        internal string Dev_u
        {
            get
            {
                if (dev_u == "-9999")
                    return "NULL";
                else
                    return dev_u;
            }
            set
            {
                dev_u = value.Truncate(16);
            }
        }

        /// <summary>
        /// Values 37 to 39 are this triple. The property name matches the column name error in the
        /// definition file.
        /// </summary>
        internal string Error
        {
            get
            {
                if (error == "-9999")
                    return "NULL";
                else
                    return error;
            }
            set
            {
                error = value.Truncate(32);
            }
        }

        /// <summary>
        /// Serialized as value 38.
        /// </summary>
        internal string Error_p
        {
            get
            {
                if (error_p == "-9999")
                    return "NULL";
                else
                    return error_p;
            }
            set
            {
                error_p = value.Truncate(1);
            }
        }

        /// <summary>
        /// Serialized as value 39.
        /// </summary>
        internal string Error_u
        {
            get
            {
                if (error_u == "-9999")
                    return "NULL";
                else
                    return error_u;
            }
            set
            {
                error_u = value.Truncate(16);
            }
        }

        /// <summary>
        /// Values 40 to 42 are this triple.
        /// </summary>
        internal string Rel_err
        {
            get
            {
                if (rel_err == "-9999")
                    return "NULL";
                else
                    return rel_err;
            }
            set
            {
                rel_err = value.Truncate(32);
            }
        }

        /// <summary>
        /// Serialized as value 41.
        /// </summary>
        internal string Rel_err_p
        {
            get
            {
                if (rel_err_p == "-9999")
                    return "NULL";
                else
                    return rel_err_p;
            }
            set
            {
                rel_err_p = value.Truncate(1);
            }
        }

        /// <summary>
        /// Serialized as value 42.
        /// </summary>
        internal string Rel_err_u
        {
            get
            {
                if (rel_err_u == "-9999")
                    return "NULL";
                else
                    return rel_err_u;
            }
            set
            {
                rel_err_u = value.Truncate(16);
            }
        }

        /// <summary>
        /// This triple is not serialized, although the similarly named Corr_flag is.
        /// </summary>
        internal string Corr
        {
            get
            {
                if (corr == "-9999")
                    return "NULL";
                else
                    return corr;
            }
            set
            {
                corr = value.Truncate(32);
            }
        }

        /// <summary>
        /// Not serialized.
        /// </summary>
        internal string Corr_p
        {
            get
            {
                if (corr_p == "-9999")
                    return "NULL";
                else
                    return corr_p;
            }
            set
            {
                corr_p = value.Truncate(1);
            }
        }

        /// <summary>
        /// Not serialized.
        /// </summary>
        internal string Corr_u
        {
            get
            {
                if (corr_u == "-9999")
                    return "NULL";
                else
                    return corr_u;
            }
            set
            {
                corr_u = value.Truncate(16);
            }
        }

        /// <summary>
        /// This triple is not serialized.
        /// </summary>
        internal string Corr_unc
        {
            get
            {
                if (corr_unc == "-9999")
                    return "NULL";
                else
                    return corr_unc;
            }
            set
            {
                corr_unc = value.Truncate(32);
            }
        }

        /// <summary>
        /// Not serialized.
        /// </summary>
        internal string Corr_unc_p
        {
            get
            {
                if (corr_unc_p == "-9999")
                    return "NULL";
                else
                    return corr_unc_p;
            }
            set
            {
                corr_unc_p = value.Truncate(1);
            }
        }

        /// <summary>
        /// Not serialized.
        /// </summary>
        internal string Corr_unc_u
        {
            get
            {
                if (corr_unc_u == "-9999")
                    return "NULL";
                else
                    return corr_unc_u;
            }
            set
            {
                corr_unc_u = value.Truncate(16);
            }
        }

        /// <summary>
        /// Serialized as value 43. It is a single property with no _p or _u companions, set through
        /// Truncate with 32.
        /// </summary>
        internal string Tol_ref
        {
            get
            {
                if (tol_ref == "-9999")
                    return "NULL";
                else
                    return tol_ref;
            }
            set
            {
                tol_ref = value.Truncate(32);
            }
        }

        /// <summary>
        /// Values 44 to 46 are this triple.
        /// </summary>
        internal string Tol_neg
        {
            get
            {
                if (tol_neg == "-9999")
                    return "NULL";
                else
                    return tol_neg;
            }
            set
            {
                tol_neg = value.Truncate(32);
            }
        }

        /// <summary>
        /// Serialized as value 45.
        /// </summary>
        internal string Tol_neg_p
        {
            get
            {
                if (tol_neg_p == "-9999")
                    return "NULL";
                else
                    return tol_neg_p;
            }
            set
            {
                tol_neg_p = value.Truncate(1);
            }
        }

        /// <summary>
        /// Serialized as value 46.
        /// </summary>
        internal string Tol_neg_u
        {
            get
            {
                if (tol_neg_u == "-9999")
                    return "NULL";
                else
                    return tol_neg_u;
            }
            set
            {
                tol_neg_u = value.Truncate(16);
            }
        }

        /// <summary>
        /// Values 47 to 49 are this triple, directly before Tur.
        /// </summary>
        internal string Tol_pos
        {
            get
            {
                if (tol_pos == "-9999")
                    return "NULL";
                else
                    return tol_pos;
            }
            set
            {
                tol_pos = value.Truncate(32);
            }
        }

        /// <summary>
        /// Serialized as value 48.
        /// </summary>
        internal string Tol_pos_p
        {
            get
            {
                if (tol_pos_p == "-9999")
                    return "NULL";
                else
                    return tol_pos_p;
            }
            set
            {
                tol_pos_p = value.Truncate(1);
            }
        }

        /// <summary>
        /// Serialized as value 49.
        /// </summary>
        internal string Tol_pos_u
        {
            get
            {
                if (tol_pos_u == "-9999")
                    return "NULL";
                else
                    return tol_pos_u;
            }
            set
            {
                tol_pos_u = value.Truncate(16);
            }
        }

        /// <summary>
        /// Values 19 to 21 are this triple, so it comes before Dev in the line although it is
        /// declared after Tol_pos.
        /// </summary>
        internal string Tol
        {
            get
            {
                if (tol == "-9999")
                    return "NULL";
                else
                    return tol;
            }
            set
            {
                tol = value.Truncate(32);
            }
        }

        /// <summary>
        /// Serialized as value 20.
        /// </summary>
        internal string Tol_p
        {
            get
            {
                if (tol_p == "-9999")
                    return "NULL";
                else
                    return tol_p;
            }
            set
            {
                tol_p = value.Truncate(1);
            }
        }

        /// <summary>
        /// Serialized as value 21.
        /// </summary>
        internal string Tol_u
        {
            get
            {
                if (tol_u == "-9999")
                    return "NULL";
                else
                    return tol_u;
            }
            set
            {
                tol_u = value.Truncate(16);
            }
        }

        /// <summary>
        /// Serialized as value 50. It is a single property set through Truncate with 32.
        /// </summary>
        internal string Tur
        {
            get
            {
                if (tur == "-9999")
                    return "NULL";
                else
                    return tur;
            }
            set
            {
                tur = value.Truncate(32);
            }
        }

        /// <summary>
        /// This triple is not serialized.
        /// </summary>
        internal string Tol_err
        {
            get
            {
                if (tol_err == "-9999")
                    return "NULL";
                else
                    return tol_err;
            }
            set
            {
                tol_err = value.Truncate(32);
            }
        }

        /// <summary>
        /// Not serialized.
        /// </summary>
        internal string Tol_err_p
        {
            get
            {
                if (tol_err_p == "-9999")
                    return "NULL";
                else
                    return tol_err_p;
            }
            set
            {
                tol_err_p = value.Truncate(1);
            }
        }

        /// <summary>
        /// Not serialized.
        /// </summary>
        internal string Tol_err_u
        {
            get
            {
                if (tol_err_u == "-9999")
                    return "NULL";
                else
                    return tol_err_u;
            }
            set
            {
                tol_err_u = value.Truncate(16);
            }
        }

        /// <summary>
        /// A single property set through Truncate with 32 and not serialized.
        /// </summary>
        internal string Uncert_method
        {
            get
            {
                if (uncert_method == "-9999")
                    return "NULL";
                else
                    return uncert_method;
            }
            set
            {
                uncert_method = value.Truncate(32);
            }
        }

        /// <summary>
        /// Set through HandleInteger and not serialized.
        /// </summary>
        internal string Nthrow
        {
            get
            {
                if (nthrow == "-9999")
                    return "NULL";
                else
                    return nthrow;
            }
            set
            {
                nthrow = value.HandleInteger();
            }
        }

        /// <summary>
        /// Serialized as value 26, directly after Test_status. It is set through HandleInteger.
        /// </summary>
        internal string Num_meas
        {
            get
            {
                if (num_meas == "-9999")
                    return "NULL";
                else
                    return num_meas;
            }
            set
            {
                num_meas = value.HandleInteger();
            }
        }

        /// <summary>
        /// Values 27 to 29 are this triple.
        /// </summary>
        internal string Sdev
        {
            get
            {
                if (sdev == "-9999")
                    return "NULL";
                else
                    return sdev;
            }
            set
            {
                sdev = value.Truncate(32);
            }
        }

        /// <summary>
        /// Serialized as value 28.
        /// </summary>
        internal string Sdev_p
        {
            get
            {
                if (sdev_p == "-9999")
                    return "NULL";
                else
                    return sdev_p;
            }
            set
            {
                sdev_p = value.Truncate(1);
            }
        }

        /// <summary>
        /// Serialized as value 29.
        /// </summary>
        internal string Sdev_u
        {
            get
            {
                if (sdev_u == "-9999")
                    return "NULL";
                else
                    return sdev_u;
            }
            set
            {
                sdev_u = value.Truncate(16);
            }
        }

        /// <summary>
        /// Serialized as value 51, between Tur and Fix_flag. It is set through HandleInteger.
        /// </summary>
        internal string Noisy_flag
        {
            get
            {
                if (noisy_flag == "-9999")
                    return "NULL";
                else
                    return noisy_flag;
            }
            set
            {
                noisy_flag = value.HandleInteger();
            }
        }

        /// <summary>
        /// Serialized as value 67, the last value in the line. No separator follows it.
        /// </summary>
        internal string Reliable_flag
        {
            get
            {
                if (reliable_flag == "-9999")
                    return "NULL";
                else
                    return reliable_flag;
            }
            set
            {
                reliable_flag = value.HandleInteger();
            }
        }

        /// <summary>
        /// A single property set through Truncate with 32 and not serialized.
        /// </summary>
        internal string St_t
        {
            get
            {
                if (st_t == "-9999")
                    return "NULL";
                else
                    return st_t;
            }
            set
            {
                st_t = value.Truncate(32);
            }
        }

        /// <summary>
        /// Set through HandleInteger and not serialized.
        /// </summary>
        internal string St_t_flag
        {
            get
            {
                if (st_t_flag == "-9999")
                    return "NULL";
                else
                    return st_t_flag;
            }
            set
            {
                st_t_flag = value.HandleInteger();
            }
        }

        /// <summary>
        /// Set through HandleInteger and not serialized.
        /// </summary>
        internal string Ws_flag
        {
            get
            {
                if (ws_flag == "-9999")
                    return "NULL";
                else
                    return ws_flag;
            }
            set
            {
                ws_flag = value.HandleInteger();
            }
        }

        /// <summary>
        /// Set through HandleInteger, not Truncate, and not serialized.
        /// </summary>
        internal string Dominant
        {
            get
            {
                if (dominant == "-9999")
                    return "NULL";
                else
                    return dominant;
            }
            set
            {
                dominant = value.HandleInteger();
            }
        }

        /// <summary>
        /// Df1 to Df10 pass 16 to Truncate, the number _u setters use, and none of them is
        /// serialized.
        /// </summary>
        internal string Df1
        {
            get
            {
                if (df1 == "-9999")
                    return "NULL";
                else
                    return df1;
            }
            set
            {
                df1 = value.Truncate(16);
            }
        }

        /// <summary>
        /// Not serialized.
        /// </summary>
        internal string Df2
        {
            get
            {
                if (df2 == "-9999")
                    return "NULL";
                else
                    return df2;
            }
            set
            {
                df2 = value.Truncate(16);
            }
        }

        /// <summary>
        /// Not serialized.
        /// </summary>
        internal string Df3
        {
            get
            {
                if (df3 == "-9999")
                    return "NULL";
                else
                    return df3;
            }
            set
            {
                df3 = value.Truncate(16);
            }
        }

        /// <summary>
        /// Not serialized.
        /// </summary>
        internal string Df4
        {
            get
            {
                if (df4 == "-9999")
                    return "NULL";
                else
                    return df4;
            }
            set
            {
                df4 = value.Truncate(16);
            }
        }

        /// <summary>
        /// Not serialized.
        /// </summary>
        internal string Df5
        {
            get
            {
                if (df5 == "-9999")
                    return "NULL";
                else
                    return df5;
            }
            set
            {
                df5 = value.Truncate(16);
            }
        }

        /// <summary>
        /// Not serialized.
        /// </summary>
        internal string Df6
        {
            get
            {
                if (df6 == "-9999")
                    return "NULL";
                else
                    return df6;
            }
            set
            {
                df6 = value.Truncate(16);
            }
        }

        /// <summary>
        /// Not serialized.
        /// </summary>
        internal string Df7
        {
            get
            {
                if (df7 == "-9999")
                    return "NULL";
                else
                    return df7;
            }
            set
            {
                df7 = value.Truncate(16);
            }
        }

        /// <summary>
        /// Not serialized.
        /// </summary>
        internal string Df8
        {
            get
            {
                if (df8 == "-9999")
                    return "NULL";
                else
                    return df8;
            }
            set
            {
                df8 = value.Truncate(16);
            }
        }

        /// <summary>
        /// Not serialized.
        /// </summary>
        internal string Df9
        {
            get
            {
                if (df9 == "-9999")
                    return "NULL";
                else
                    return df9;
            }
            set
            {
                df9 = value.Truncate(16);
            }
        }

        /// <summary>
        /// Not serialized. It is the last of the ten numbered single properties of this group.
        /// </summary>
        internal string Df10
        {
            get
            {
                if (df10 == "-9999")
                    return "NULL";
                else
                    return df10;
            }
            set
            {
                df10 = value.Truncate(16);
            }
        }

        /// <summary>
        /// A single property set through Truncate with 16, like the Df properties, and not
        /// serialized.
        /// </summary>
        internal string Deg_free
        {
            get
            {
                if (deg_free == "-9999")
                    return "NULL";
                else
                    return deg_free;
            }
            set
            {
                deg_free = value.Truncate(16);
            }
        }

        /// <summary>
        /// U1 to U10 each form a triple on the 32, 1, 16 pattern, and none of them is in the
        /// serialized line.
        /// </summary>
        internal string U1
        {
            get
            {
                if (u1 == "-9999")
                    return "NULL";
                else
                    return u1;
            }
            set
            {
                u1 = value.Truncate(32);
            }
        }

        /// <summary>
        /// Not serialized.
        /// </summary>
        internal string U1_p
        {
            get
            {
                if (u1_p == "-9999")
                    return "NULL";
                else
                    return u1_p;
            }
            set
            {
                u1_p = value.Truncate(1);
            }
        }

        /// <summary>
        /// Not serialized.
        /// </summary>
        internal string U1_u
        {
            get
            {
                if (u1_u == "-9999")
                    return "NULL";
                else
                    return u1_u;
            }
            set
            {
                u1_u = value.Truncate(16);
            }
        }

        /// <summary>
        /// Not serialized.
        /// </summary>
        internal string U2
        {
            get
            {
                if (u2 == "-9999")
                    return "NULL";
                else
                    return u2;
            }
            set
            {
                u2 = value.Truncate(32);
            }
        }

        internal string U2_p
        {
            get
            {
                if (u2_p == "-9999")
                    return "NULL";
                else
                    return u2_p;
            }
            set
            {
                u2_p = value.Truncate(1);
            }
        }

        internal string U2_u
        {
            get
            {
                if (u2_u == "-9999")
                    return "NULL";
                else
                    return u2_u;
            }
            set
            {
                u2_u = value.Truncate(16);
            }
        }

        /// <summary>
        /// Not serialized.
        /// </summary>
        internal string U3
        {
            get
            {
                if (u3 == "-9999")
                    return "NULL";
                else
                    return u3;
            }
            set
            {
                u3 = value.Truncate(32);
            }
        }

        internal string U3_p
        {
            get
            {
                if (u3_p == "-9999")
                    return "NULL";
                else
                    return u3_p;
            }
            set
            {
                u3_p = value.Truncate(1);
            }
        }

        internal string U3_u
        {
            get
            {
                if (u3_u == "-9999")
                    return "NULL";
                else
                    return u3_u;
            }
            set
            {
                u3_u = value.Truncate(16);
            }
        }

        /// <summary>
        /// Not serialized.
        /// </summary>
        internal string U4
        {
            get
            {
                if (u4 == "-9999")
                    return "NULL";
                else
                    return u4;
            }
            set
            {
                u4 = value.Truncate(32);
            }
        }

        internal string U4_p
        {
            get
            {
                if (u4_p == "-9999")
                    return "NULL";
                else
                    return u4_p;
            }
            set
            {
                u4_p = value.Truncate(1);
            }
        }

        internal string U4_u
        {
            get
            {
                if (u4_u == "-9999")
                    return "NULL";
                else
                    return u4_u;
            }
            set
            {
                u4_u = value.Truncate(16);
            }
        }

        /// <summary>
        /// Not serialized.
        /// </summary>
        internal string U5
        {
            get
            {
                if (u5 == "-9999")
                    return "NULL";
                else
                    return u5;
            }
            set
            {
                u5 = value.Truncate(32);
            }
        }

        internal string U5_p
        {
            get
            {
                if (u5_p == "-9999")
                    return "NULL";
                else
                    return u5_p;
            }
            set
            {
                u5_p = value.Truncate(1);
            }
        }

        internal string U5_u
        {
            get
            {
                if (u5_u == "-9999")
                    return "NULL";
                else
                    return u5_u;
            }
            set
            {
                u5_u = value.Truncate(16);
            }
        }

        /// <summary>
        /// Not serialized.
        /// </summary>
        internal string U6
        {
            get
            {
                if (u6 == "-9999")
                    return "NULL";
                else
                    return u6;
            }
            set
            {
                u6 = value.Truncate(32);
            }
        }

        internal string U6_p
        {
            get
            {
                if (u6_p == "-9999")
                    return "NULL";
                else
                    return u6_p;
            }
            set
            {
                u6_p = value.Truncate(1);
            }
        }

        internal string U6_u
        {
            get
            {
                if (u6_u == "-9999")
                    return "NULL";
                else
                    return u6_u;
            }
            set
            {
                u6_u = value.Truncate(16);
            }
        }

        /// <summary>
        /// Not serialized.
        /// </summary>
        internal string U7
        {
            get
            {
                if (u7 == "-9999")
                    return "NULL";
                else
                    return u7;
            }
            set
            {
                u7 = value.Truncate(32);
            }
        }

        internal string U7_p
        {
            get
            {
                if (u7_p == "-9999")
                    return "NULL";
                else
                    return u7_p;
            }
            set
            {
                u7_p = value.Truncate(1);
            }
        }

        internal string U7_u
        {
            get
            {
                if (u7_u == "-9999")
                    return "NULL";
                else
                    return u7_u;
            }
            set
            {
                u7_u = value.Truncate(16);
            }
        }

        /// <summary>
        /// Not serialized.
        /// </summary>
        internal string U8
        {
            get
            {
                if (u8 == "-9999")
                    return "NULL";
                else
                    return u8;
            }
            set
            {
                u8 = value.Truncate(32);
            }
        }

        internal string U8_p
        {
            get
            {
                if (u8_p == "-9999")
                    return "NULL";
                else
                    return u8_p;
            }
            set
            {
                u8_p = value.Truncate(1);
            }
        }

        internal string U8_u
        {
            get
            {
                if (u8_u == "-9999")
                    return "NULL";
                else
                    return u8_u;
            }
            set
            {
                u8_u = value.Truncate(16);
            }
        }

        /// <summary>
        /// Not serialized.
        /// </summary>
        internal string U9
        {
            get
            {
                if (u9 == "-9999")
                    return "NULL";
                else
                    return u9;
            }
            set
            {
                u9 = value.Truncate(32);
            }
        }

        internal string U9_p
        {
            get
            {
                if (u9_p == "-9999")
                    return "NULL";
                else
                    return u9_p;
            }
            set
            {
                u9_p = value.Truncate(1);
            }
        }

        internal string U9_u
        {
            get
            {
                if (u9_u == "-9999")
                    return "NULL";
                else
                    return u9_u;
            }
            set
            {
                u9_u = value.Truncate(16);
            }
        }

        /// <summary>
        /// Not serialized. It is the last of the numbered triples.
        /// </summary>
        internal string U10
        {
            get
            {
                if (u10 == "-9999")
                    return "NULL";
                else
                    return u10;
            }
            set
            {
                u10 = value.Truncate(32);
            }
        }

        internal string U10_p
        {
            get
            {
                if (u10_p == "-9999")
                    return "NULL";
                else
                    return u10_p;
            }
            set
            {
                u10_p = value.Truncate(1);
            }
        }

        internal string U10_u
        {
            get
            {
                if (u10_u == "-9999")
                    return "NULL";
                else
                    return u10_u;
            }
            set
            {
                u10_u = value.Truncate(16);
            }
        }

        /// <summary>
        /// C1 to C10 are single properties set through Truncate with 32, none serialized. They have
        /// no link to C2301 or C2333.
        /// </summary>
        internal string C1
        {
            get
            {
                if (c1 == "-9999")
                    return "NULL";
                else
                    return c1;
            }
            set
            {
                c1 = value.Truncate(32);
            }
        }

        /// <summary>
        /// Not serialized.
        /// </summary>
        internal string C2
        {
            get
            {
                if (c2 == "-9999")
                    return "NULL";
                else
                    return c2;
            }
            set
            {
                c2 = value.Truncate(32);
            }
        }

        /// <summary>
        /// Not serialized.
        /// </summary>
        internal string C3
        {
            get
            {
                if (c3 == "-9999")
                    return "NULL";
                else
                    return c3;
            }
            set
            {
                c3 = value.Truncate(32);
            }
        }

        /// <summary>
        /// Not serialized.
        /// </summary>
        internal string C4
        {
            get
            {
                if (c4 == "-9999")
                    return "NULL";
                else
                    return c4;
            }
            set
            {
                c4 = value.Truncate(32);
            }
        }

        /// <summary>
        /// Not serialized.
        /// </summary>
        internal string C5
        {
            get
            {
                if (c5 == "-9999")
                    return "NULL";
                else
                    return c5;
            }
            set
            {
                c5 = value.Truncate(32);
            }
        }

        /// <summary>
        /// Not serialized.
        /// </summary>
        internal string C6
        {
            get
            {
                if (c6 == "-9999")
                    return "NULL";
                else
                    return c6;
            }
            set
            {
                c6 = value.Truncate(32);
            }
        }

        /// <summary>
        /// Not serialized.
        /// </summary>
        internal string C7
        {
            get
            {
                if (c7 == "-9999")
                    return "NULL";
                else
                    return c7;
            }
            set
            {
                c7 = value.Truncate(32);
            }
        }

        /// <summary>
        /// Not serialized.
        /// </summary>
        internal string C8
        {
            get
            {
                if (c8 == "-9999")
                    return "NULL";
                else
                    return c8;
            }
            set
            {
                c8 = value.Truncate(32);
            }
        }

        /// <summary>
        /// Not serialized.
        /// </summary>
        internal string C9
        {
            get
            {
                if (c9 == "-9999")
                    return "NULL";
                else
                    return c9;
            }
            set
            {
                c9 = value.Truncate(32);
            }
        }

        /// <summary>
        /// Not serialized.
        /// </summary>
        internal string C10
        {
            get
            {
                if (c10 == "-9999")
                    return "NULL";
                else
                    return c10;
            }
            set
            {
                c10 = value.Truncate(32);
            }
        }

        /// <summary>
        /// This triple and S2 follow the 32, 1, 16 pattern and are not serialized.
        /// </summary>
        internal string S1
        {
            get
            {
                if (s1 == "-9999")
                    return "NULL";
                else
                    return s1;
            }
            set
            {
                s1 = value.Truncate(32);
            }
        }

        internal string S1_p
        {
            get
            {
                if (s1_p == "-9999")
                    return "NULL";
                else
                    return s1_p;
            }
            set
            {
                s1_p = value.Truncate(1);
            }
        }

        internal string S1_u
        {
            get
            {
                if (s1_u == "-9999")
                    return "NULL";
                else
                    return s1_u;
            }
            set
            {
                s1_u = value.Truncate(16);
            }
        }

        /// <summary>
        /// Not serialized.
        /// </summary>
        internal string S2
        {
            get
            {
                if (s2 == "-9999")
                    return "NULL";
                else
                    return s2;
            }
            set
            {
                s2 = value.Truncate(32);
            }
        }

        internal string S2_p
        {
            get
            {
                if (s2_p == "-9999")
                    return "NULL";
                else
                    return s2_p;
            }
            set
            {
                s2_p = value.Truncate(1);
            }
        }

        internal string S2_u
        {
            get
            {
                if (s2_u == "-9999")
                    return "NULL";
                else
                    return s2_u;
            }
            set
            {
                s2_u = value.Truncate(16);
            }
        }

        /// <summary>
        /// This triple is not serialized.
        /// </summary>
        internal string Dom_uncert
        {
            get
            {
                if (dom_uncert == "-9999")
                    return "NULL";
                else
                    return dom_uncert;
            }
            set
            {
                dom_uncert = value.Truncate(32);
            }
        }

        internal string Dom_uncert_p
        {
            get
            {
                if (dom_uncert_p == "-9999")
                    return "NULL";
                else
                    return dom_uncert_p;
            }
            set
            {
                dom_uncert_p = value.Truncate(1);
            }
        }

        internal string Dom_uncert_u
        {
            get
            {
                if (dom_uncert_u == "-9999")
                    return "NULL";
                else
                    return dom_uncert_u;
            }
            set
            {
                dom_uncert_u = value.Truncate(16);
            }
        }

        /// <summary>
        /// Serialized as value 6, right after Test_desc. Its setter passes 128 to Truncate, which
        /// no other setter uses. Test_step2 is a separate property set with 16 and is not
        /// serialized.
        /// </summary>
        internal string Test_step
        {
            get
            {
                if (test_step == "-9999")
                    return "NULL";
                else
                    return test_step;
            }
            set
            {
                test_step = value.Truncate(128);
            }
        }

        /// <summary>
        /// A single property set through Truncate with 16 and not serialized.
        /// </summary>
        internal string Fsc
        {
            get
            {
                if (fsc == "-9999")
                    return "NULL";
                else
                    return fsc;
            }
            set
            {
                fsc = value.Truncate(16);
            }
        }

        /// <summary>
        /// Serialized as value 65, after the Upper_limit triple.
        /// </summary>
        internal string Result_type
        {
            get
            {
                if (result_type == "-9999")
                    return "NULL";
                else
                    return result_type;
            }
            set
            {
                result_type = value.Truncate(32);
            }
        }

        /// <summary>
        /// Its setter passes 4 to Truncate, a number no other setter uses. It is not serialized.
        /// </summary>
        internal string Accred
        {
            get
            {
                if (accred == "-9999")
                    return "NULL";
                else
                    return accred;
            }
            set
            {
                accred = value.Truncate(4);
            }
        }

        /// <summary>
        /// Not serialized. The guardband triples below it are not serialized either.
        /// </summary>
        internal string Guardband_meth
        {
            get
            {
                if (guardband_meth == "-9999")
                    return "NULL";
                else
                    return guardband_meth;
            }
            set
            {
                guardband_meth = value.Truncate(32);
            }
        }

        /// <summary>
        /// This triple is not serialized.
        /// </summary>
        internal string Guardband_ll
        {
            get
            {
                if (guardband_ll == "-9999")
                    return "NULL";
                else
                    return guardband_ll;
            }
            set
            {
                guardband_ll = value.Truncate(32);
            }
        }

        internal string Guardband_ll_p
        {
            get
            {
                if (guardband_ll_p == "-9999")
                    return "NULL";
                else
                    return guardband_ll_p;
            }
            set
            {
                guardband_ll_p = value.Truncate(1);
            }
        }

        internal string Guardband_ll_u
        {
            get
            {
                if (guardband_ll_u == "-9999")
                    return "NULL";
                else
                    return guardband_ll_u;
            }
            set
            {
                guardband_ll_u = value.Truncate(16);
            }
        }

        /// <summary>
        /// This triple is not serialized.
        /// </summary>
        internal string Guardband_ul
        {
            get
            {
                if (guardband_ul == "-9999")
                    return "NULL";
                else
                    return guardband_ul;
            }
            set
            {
                guardband_ul = value.Truncate(32);
            }
        }

        internal string Guardband_ul_p
        {
            get
            {
                if (guardband_ul_p == "-9999")
                    return "NULL";
                else
                    return guardband_ul_p;
            }
            set
            {
                guardband_ul_p = value.Truncate(1);
            }
        }

        internal string Guardband_ul_u
        {
            get
            {
                if (guardband_ul_u == "-9999")
                    return "NULL";
                else
                    return guardband_ul_u;
            }
            set
            {
                guardband_ul_u = value.Truncate(16);
            }
        }

        /// <summary>
        /// This triple is not serialized.
        /// </summary>
        internal string Sys_acc
        {
            get
            {
                if (sys_acc == "-9999")
                    return "NULL";
                else
                    return sys_acc;
            }
            set
            {
                sys_acc = value.Truncate(32);
            }
        }

        internal string Sys_acc_p
        {
            get
            {
                if (sys_acc_p == "-9999")
                    return "NULL";
                else
                    return sys_acc_p;
            }
            set
            {
                sys_acc_p = value.Truncate(1);
            }
        }

        internal string Sys_acc_u
        {
            get
            {
                if (sys_acc_u == "-9999")
                    return "NULL";
                else
                    return sys_acc_u;
            }
            set
            {
                sys_acc_u = value.Truncate(16);
            }
        }

        /// <summary>
        /// A single property set through Truncate with 32 and not serialized.
        /// </summary>
        internal string Sys_cov_fac
        {
            get
            {
                if (sys_cov_fac == "-9999")
                    return "NULL";
                else
                    return sys_cov_fac;
            }
            set
            {
                sys_cov_fac = value.Truncate(32);
            }
        }

        /// <summary>
        /// Values 30 to 32 are this triple, directly before Meas_flag.
        /// </summary>
        internal string Uut_range
        {
            get
            {
                if (uut_range == "-9999")
                    return "NULL";
                else
                    return uut_range;
            }
            set
            {
                uut_range = value.Truncate(32);
            }
        }

        /// <summary>
        /// Serialized as value 31.
        /// </summary>
        internal string Uut_range_p
        {
            get
            {
                if (uut_range_p == "-9999")
                    return "NULL";
                else
                    return uut_range_p;
            }
            set
            {
                uut_range_p = value.Truncate(1);
            }
        }

        /// <summary>
        /// Serialized as value 32.
        /// </summary>
        internal string Uut_range_u
        {
            get
            {
                if (uut_range_u == "-9999")
                    return "NULL";
                else
                    return uut_range_u;
            }
            set
            {
                uut_range_u = value.Truncate(16);
            }
        }

        /// <summary>
        /// This triple is not serialized, unlike Uut_range just above.
        /// </summary>
        internal string Uut_res
        {
            get
            {
                if (uut_res == "-9999")
                    return "NULL";
                else
                    return uut_res;
            }
            set
            {
                uut_res = value.Truncate(32);
            }
        }

        internal string Uut_res_p
        {
            get
            {
                if (uut_res_p == "-9999")
                    return "NULL";
                else
                    return uut_res_p;
            }
            set
            {
                uut_res_p = value.Truncate(1);
            }
        }

        internal string Uut_res_u
        {
            get
            {
                if (uut_res_u == "-9999")
                    return "NULL";
                else
                    return uut_res_u;
            }
            set
            {
                uut_res_u = value.Truncate(16);
            }
        }

        /// <summary>
        /// A single property set through Truncate with 32 and not serialized.
        /// </summary>
        internal string Sense
        {
            get
            {
                if (sense == "-9999")
                    return "NULL";
                else
                    return sense;
            }
            set
            {
                sense = value.Truncate(32);
            }
        }

        /// <summary>
        /// This triple is not serialized.
        /// </summary>
        internal string I_imped
        {
            get
            {
                if (i_imped == "-9999")
                    return "NULL";
                else
                    return i_imped;
            }
            set
            {
                i_imped = value.Truncate(32);
            }
        }

        internal string I_imped_p
        {
            get
            {
                if (i_imped_p == "-9999")
                    return "NULL";
                else
                    return i_imped_p;
            }
            set
            {
                i_imped_p = value.Truncate(1);
            }
        }

        internal string I_imped_u
        {
            get
            {
                if (i_imped_u == "-9999")
                    return "NULL";
                else
                    return i_imped_u;
            }
            set
            {
                i_imped_u = value.Truncate(16);
            }
        }

        /// <summary>
        /// This triple is not serialized, and neither is O_imped2.
        /// </summary>
        internal string O_imped1
        {
            get
            {
                if (o_imped1 == "-9999")
                    return "NULL";
                else
                    return o_imped1;
            }
            set
            {
                o_imped1 = value.Truncate(32);
            }
        }

        internal string O_imped1_p
        {
            get
            {
                if (o_imped1_p == "-9999")
                    return "NULL";
                else
                    return o_imped1_p;
            }
            set
            {
                o_imped1_p = value.Truncate(1);
            }
        }

        internal string O_imped1_u
        {
            get
            {
                if (o_imped1_u == "-9999")
                    return "NULL";
                else
                    return o_imped1_u;
            }
            set
            {
                o_imped1_u = value.Truncate(16);
            }
        }

        /// <summary>
        /// Not serialized.
        /// </summary>
        internal string O_imped2
        {
            get
            {
                if (o_imped2 == "-9999")
                    return "NULL";
                else
                    return o_imped2;
            }
            set
            {
                o_imped2 = value.Truncate(32);
            }
        }

        internal string O_imped2_p
        {
            get
            {
                if (o_imped2_p == "-9999")
                    return "NULL";
                else
                    return o_imped2_p;
            }
            set
            {
                o_imped2_p = value.Truncate(1);
            }
        }

        internal string O_imped2_u
        {
            get
            {
                if (o_imped2_u == "-9999")
                    return "NULL";
                else
                    return o_imped2_u;
            }
            set
            {
                o_imped2_u = value.Truncate(16);
            }
        }

        /// <summary>
        /// Wave1 through Trigger_skew are not serialized. Wave1 is single, and the rest are triples
        /// on the 32, 1, 16 pattern.
        /// </summary>
        internal string Wave1
        {
            get
            {
                if (wave1 == "-9999")
                    return "NULL";
                else
                    return wave1;
            }
            set
            {
                wave1 = value.Truncate(32);
            }
        }

        /// <summary>
        /// Not serialized.
        /// </summary>
        internal string Ampl1
        {
            get
            {
                if (ampl1 == "-9999")
                    return "NULL";
                else
                    return ampl1;
            }
            set
            {
                ampl1 = value.Truncate(32);
            }
        }

        internal string Ampl1_p
        {
            get
            {
                if (ampl1_p == "-9999")
                    return "NULL";
                else
                    return ampl1_p;
            }
            set
            {
                ampl1_p = value.Truncate(1);
            }
        }

        internal string Ampl1_u
        {
            get
            {
                if (ampl1_u == "-9999")
                    return "NULL";
                else
                    return ampl1_u;
            }
            set
            {
                ampl1_u = value.Truncate(16);
            }
        }

        /// <summary>
        /// Not serialized.
        /// </summary>
        internal string Freq1
        {
            get
            {
                if (freq1 == "-9999")
                    return "NULL";
                else
                    return freq1;
            }
            set
            {
                freq1 = value.Truncate(32);
            }
        }

        internal string Freq1_p
        {
            get
            {
                if (freq1_p == "-9999")
                    return "NULL";
                else
                    return freq1_p;
            }
            set
            {
                freq1_p = value.Truncate(1);
            }
        }

        internal string Freq1_u
        {
            get
            {
                if (freq1_u == "-9999")
                    return "NULL";
                else
                    return freq1_u;
            }
            set
            {
                freq1_u = value.Truncate(16);
            }
        }

        /// <summary>
        /// Not serialized.
        /// </summary>
        internal string Per1
        {
            get
            {
                if (per1 == "-9999")
                    return "NULL";
                else
                    return per1;
            }
            set
            {
                per1 = value.Truncate(32);
            }
        }

        internal string Per1_p
        {
            get
            {
                if (per1_p == "-9999")
                    return "NULL";
                else
                    return per1_p;
            }
            set
            {
                per1_p = value.Truncate(1);
            }
        }

        internal string Per1_u
        {
            get
            {
                if (per1_u == "-9999")
                    return "NULL";
                else
                    return per1_u;
            }
            set
            {
                per1_u = value.Truncate(16);
            }
        }

        /// <summary>
        /// Not serialized.
        /// </summary>
        internal string Pulse_width
        {
            get
            {
                if (pulse_width == "-9999")
                    return "NULL";
                else
                    return pulse_width;
            }
            set
            {
                pulse_width = value.Truncate(32);
            }
        }

        internal string Pulse_width_p
        {
            get
            {
                if (pulse_width_p == "-9999")
                    return "NULL";
                else
                    return pulse_width_p;
            }
            set
            {
                pulse_width_p = value.Truncate(1);
            }
        }

        internal string Pulse_width_u
        {
            get
            {
                if (pulse_width_u == "-9999")
                    return "NULL";
                else
                    return pulse_width_u;
            }
            set
            {
                pulse_width_u = value.Truncate(16);
            }
        }

        /// <summary>
        /// Not serialized.
        /// </summary>
        internal string Dc_offset
        {
            get
            {
                if (dc_offset == "-9999")
                    return "NULL";
                else
                    return dc_offset;
            }
            set
            {
                dc_offset = value.Truncate(32);
            }
        }

        internal string Dc_offset_p
        {
            get
            {
                if (dc_offset_p == "-9999")
                    return "NULL";
                else
                    return dc_offset_p;
            }
            set
            {
                dc_offset_p = value.Truncate(1);
            }
        }

        internal string Dc_offset_u
        {
            get
            {
                if (dc_offset_u == "-9999")
                    return "NULL";
                else
                    return dc_offset_u;
            }
            set
            {
                dc_offset_u = value.Truncate(16);
            }
        }

        /// <summary>
        /// Not serialized.
        /// </summary>
        internal string Duty_cycle
        {
            get
            {
                if (duty_cycle == "-9999")
                    return "NULL";
                else
                    return duty_cycle;
            }
            set
            {
                duty_cycle = value.Truncate(32);
            }
        }

        internal string Duty_cycle_p
        {
            get
            {
                if (duty_cycle_p == "-9999")
                    return "NULL";
                else
                    return duty_cycle_p;
            }
            set
            {
                duty_cycle_p = value.Truncate(1);
            }
        }

        internal string Duty_cycle_u
        {
            get
            {
                if (duty_cycle_u == "-9999")
                    return "NULL";
                else
                    return duty_cycle_u;
            }
            set
            {
                duty_cycle_u = value.Truncate(16);
            }
        }

        /// <summary>
        /// Not serialized.
        /// </summary>
        internal string Rise
        {
            get
            {
                if (rise == "-9999")
                    return "NULL";
                else
                    return rise;
            }
            set
            {
                rise = value.Truncate(32);
            }
        }

        internal string Rise_p
        {
            get
            {
                if (rise_p == "-9999")
                    return "NULL";
                else
                    return rise_p;
            }
            set
            {
                rise_p = value.Truncate(1);
            }
        }

        internal string Rise_u
        {
            get
            {
                if (rise_u == "-9999")
                    return "NULL";
                else
                    return rise_u;
            }
            set
            {
                rise_u = value.Truncate(16);
            }
        }

        /// <summary>
        /// Not serialized.
        /// </summary>
        internal string Fall
        {
            get
            {
                if (fall == "-9999")
                    return "NULL";
                else
                    return fall;
            }
            set
            {
                fall = value.Truncate(32);
            }
        }

        internal string Fall_p
        {
            get
            {
                if (fall_p == "-9999")
                    return "NULL";
                else
                    return fall_p;
            }
            set
            {
                fall_p = value.Truncate(1);
            }
        }

        internal string Fall_u
        {
            get
            {
                if (fall_u == "-9999")
                    return "NULL";
                else
                    return fall_u;
            }
            set
            {
                fall_u = value.Truncate(16);
            }
        }

        /// <summary>
        /// Not serialized.
        /// </summary>
        internal string Trigger_skew
        {
            get
            {
                if (trigger_skew == "-9999")
                    return "NULL";
                else
                    return trigger_skew;
            }
            set
            {
                trigger_skew = value.Truncate(32);
            }
        }

        internal string Trigger_skew_p
        {
            get
            {
                if (trigger_skew_p == "-9999")
                    return "NULL";
                else
                    return trigger_skew_p;
            }
            set
            {
                trigger_skew_p = value.Truncate(1);
            }
        }

        internal string Trigger_skew_u
        {
            get
            {
                if (trigger_skew_u == "-9999")
                    return "NULL";
                else
                    return trigger_skew_u;
            }
            set
            {
                trigger_skew_u = value.Truncate(16);
            }
        }

        /// <summary>
        /// A single property set through Truncate with 32 and not serialized.
        /// </summary>
        internal string Video
        {
            get
            {
                if (video == "-9999")
                    return "NULL";
                else
                    return video;
            }
            set
            {
                video = value.Truncate(32);
            }
        }

        /// <summary>
        /// A single property set through Truncate with 16 and not serialized.
        /// </summary>
        internal string Polarity
        {
            get
            {
                if (polarity == "-9999")
                    return "NULL";
                else
                    return polarity;
            }
            set
            {
                polarity = value.Truncate(16);
            }
        }

        /// <summary>
        /// A single property set through Truncate with 16 and not serialized.
        /// </summary>
        internal string Rtd_type
        {
            get
            {
                if (rtd_type == "-9999")
                    return "NULL";
                else
                    return rtd_type;
            }
            set
            {
                rtd_type = value.Truncate(16);
            }
        }

        /// <summary>
        /// This triple is not serialized.
        /// </summary>
        internal string Rtd_nom_res
        {
            get
            {
                if (rtd_nom_res == "-9999")
                    return "NULL";
                else
                    return rtd_nom_res;
            }
            set
            {
                rtd_nom_res = value.Truncate(32);
            }
        }

        internal string Rtd_nom_res_p
        {
            get
            {
                if (rtd_nom_res_p == "-9999")
                    return "NULL";
                else
                    return rtd_nom_res_p;
            }
            set
            {
                rtd_nom_res_p = value.Truncate(1);
            }
        }

        internal string Rtd_nom_res_u
        {
            get
            {
                if (rtd_nom_res_u == "-9999")
                    return "NULL";
                else
                    return rtd_nom_res_u;
            }
            set
            {
                rtd_nom_res_u = value.Truncate(16);
            }
        }

        /// <summary>
        /// A single property set through Truncate with 32 and not serialized.
        /// </summary>
        internal string Tc_type
        {
            get
            {
                if (tc_type == "-9999")
                    return "NULL";
                else
                    return tc_type;
            }
            set
            {
                tc_type = value.Truncate(32);
            }
        }

        /// <summary>
        /// A single property set through Truncate with 16 and not serialized.
        /// </summary>
        internal string Mod_source
        {
            get
            {
                if (mod_source == "-9999")
                    return "NULL";
                else
                    return mod_source;
            }
            set
            {
                mod_source = value.Truncate(16);
            }
        }

        /// <summary>
        /// This triple is not serialized. Its _p member is the one property in the class whose
        /// setter has no conversion call.
        /// </summary>
        internal string Am_depth
        {
            get
            {
                if (am_depth == "-9999")
                    return "NULL";
                else
                    return am_depth;
            }
            set
            {
                am_depth = value.Truncate(32);
            }
        }

        /// <summary>
        /// The setter stores the assigned text unchanged, with no Truncate call, unlike every other
        /// _p property. The getter's "-9999" check still applies.
        /// </summary>
        internal string Am_depth_p
        {
            get
            {
                if (am_depth_p == "-9999")
                    return "NULL";
                else
                    return am_depth_p;
            }
            set
            {
                am_depth_p = value;
            }
        }

        internal string Am_depth_u
        {
            get
            {
                if (am_depth_u == "-9999")
                    return "NULL";
                else
                    return am_depth_u;
            }
            set
            {
                am_depth_u = value.Truncate(16);
            }
        }

        /// <summary>
        /// This triple is not serialized.
        /// </summary>
        internal string Fm_dev
        {
            get
            {
                if (fm_dev == "-9999")
                    return "NULL";
                else
                    return fm_dev;
            }
            set
            {
                fm_dev = value.Truncate(32);
            }
        }

        internal string Fm_dev_p
        {
            get
            {
                if (fm_dev_p == "-9999")
                    return "NULL";
                else
                    return fm_dev_p;
            }
            set
            {
                fm_dev_p = value.Truncate(1);
            }
        }

        internal string Fm_dev_u
        {
            get
            {
                if (fm_dev_u == "-9999")
                    return "NULL";
                else
                    return fm_dev_u;
            }
            set
            {
                fm_dev_u = value.Truncate(16);
            }
        }

        /// <summary>
        /// This triple is not serialized.
        /// </summary>
        internal string Phase_dev
        {
            get
            {
                if (phase_dev == "-9999")
                    return "NULL";
                else
                    return phase_dev;
            }
            set
            {
                phase_dev = value.Truncate(32);
            }
        }

        internal string Phase_dev_p
        {
            get
            {
                if (phase_dev_p == "-9999")
                    return "NULL";
                else
                    return phase_dev_p;
            }
            set
            {
                phase_dev_p = value.Truncate(1);
            }
        }

        internal string Phase_dev_u
        {
            get
            {
                if (phase_dev_u == "-9999")
                    return "NULL";
                else
                    return phase_dev_u;
            }
            set
            {
                phase_dev_u = value.Truncate(16);
            }
        }

        /// <summary>
        /// Wave2 through Phase are not serialized. They mirror the Wave1 group with a single wave
        /// property and then triples.
        /// </summary>
        internal string Wave2
        {
            get
            {
                if (wave2 == "-9999")
                    return "NULL";
                else
                    return wave2;
            }
            set
            {
                wave2 = value.Truncate(32);
            }
        }

        /// <summary>
        /// Not serialized.
        /// </summary>
        internal string Ampl2
        {
            get
            {
                if (ampl2 == "-9999")
                    return "NULL";
                else
                    return ampl2;
            }
            set
            {
                ampl2 = value.Truncate(32);
            }
        }

        internal string Ampl2_p
        {
            get
            {
                if (ampl2_p == "-9999")
                    return "NULL";
                else
                    return ampl2_p;
            }
            set
            {
                ampl2_p = value.Truncate(1);
            }
        }

        internal string Ampl2_u
        {
            get
            {
                if (ampl2_u == "-9999")
                    return "NULL";
                else
                    return ampl2_u;
            }
            set
            {
                ampl2_u = value.Truncate(16);
            }
        }

        /// <summary>
        /// Not serialized.
        /// </summary>
        internal string Freq2
        {
            get
            {
                if (freq2 == "-9999")
                    return "NULL";
                else
                    return freq2;
            }
            set
            {
                freq2 = value.Truncate(32);
            }
        }

        internal string Freq2_p
        {
            get
            {
                if (freq2_p == "-9999")
                    return "NULL";
                else
                    return freq2_p;
            }
            set
            {
                freq2_p = value.Truncate(1);
            }
        }

        internal string Freq2_u
        {
            get
            {
                if (freq2_u == "-9999")
                    return "NULL";
                else
                    return freq2_u;
            }
            set
            {
                freq2_u = value.Truncate(16);
            }
        }

        /// <summary>
        /// Not serialized.
        /// </summary>
        internal string Per2
        {
            get
            {
                if (per2 == "-9999")
                    return "NULL";
                else
                    return per2;
            }
            set
            {
                per2 = value.Truncate(32);
            }
        }

        internal string Per2_p
        {
            get
            {
                if (per2_p == "-9999")
                    return "NULL";
                else
                    return per2_p;
            }
            set
            {
                per2_p = value.Truncate(1);
            }
        }

        internal string Per2_u
        {
            get
            {
                if (per2_u == "-9999")
                    return "NULL";
                else
                    return per2_u;
            }
            set
            {
                per2_u = value.Truncate(16);
            }
        }

        /// <summary>
        /// This triple is not serialized.
        /// </summary>
        internal string Power
        {
            get
            {
                if (power == "-9999")
                    return "NULL";
                else
                    return power;
            }
            set
            {
                power = value.Truncate(32);
            }
        }

        internal string Power_p
        {
            get
            {
                if (power_p == "-9999")
                    return "NULL";
                else
                    return power_p;
            }
            set
            {
                power_p = value.Truncate(1);
            }
        }

        internal string Power_u
        {
            get
            {
                if (power_u == "-9999")
                    return "NULL";
                else
                    return power_u;
            }
            set
            {
                power_u = value.Truncate(16);
            }
        }

        /// <summary>
        /// This triple is not serialized.
        /// </summary>
        internal string Phase
        {
            get
            {
                if (phase == "-9999")
                    return "NULL";
                else
                    return phase;
            }
            set
            {
                phase = value.Truncate(32);
            }
        }

        internal string Phase_p
        {
            get
            {
                if (phase_p == "-9999")
                    return "NULL";
                else
                    return phase_p;
            }
            set
            {
                phase_p = value.Truncate(1);
            }
        }

        internal string Phase_u
        {
            get
            {
                if (phase_u == "-9999")
                    return "NULL";
                else
                    return phase_u;
            }
            set
            {
                phase_u = value.Truncate(16);
            }
        }

        /// <summary>
        /// A single property set through Truncate with 16 and not serialized.
        /// </summary>
        internal string Dpf
        {
            get
            {
                if (dpf == "-9999")
                    return "NULL";
                else
                    return dpf;
            }
            set
            {
                dpf = value.Truncate(16);
            }
        }

        /// <summary>
        /// A single property set through Truncate with 16 and not serialized.
        /// </summary>
        internal string Dpf_polarity
        {
            get
            {
                if (dpf_polarity == "-9999")
                    return "NULL";
                else
                    return dpf_polarity;
            }
            set
            {
                dpf_polarity = value.Truncate(16);
            }
        }

        /// <summary>
        /// Stored as whatever HandleTimeStamp returns for the assigned text. It is not serialized.
        /// </summary>
        internal string Created
        {
            get
            {
                if (created == "-9999")
                    return "NULL";
                else
                    return created;
            }
            set
            {
                // Reading Created afterwards gives the converted text. The getter then maps only a
                // converted result of "-9999" to NULL.
                created = value.HandleTimeStamp();
            }
        }

        /// <summary>
        /// A single property set through Truncate with 16 and not serialized.
        /// </summary>
        internal string Createdby
        {
            get
            {
                if (createdby == "-9999")
                    return "NULL";
                else
                    return createdby;
            }
            set
            {
                createdby = value.Truncate(16);
            }
        }

        /// <summary>
        /// Set through HandleTimeStamp like Created, and not serialized.
        /// </summary>
        internal string Editlogtime
        {
            get
            {
                if (editlogtime == "-9999")
                    return "NULL";
                else
                    return editlogtime;
            }
            set
            {
                editlogtime = value.HandleTimeStamp();
            }
        }

        /// <summary>
        /// A single property set through Truncate with 16 and not serialized.
        /// </summary>
        internal string Modifiedby
        {
            get
            {
                if (modifiedby == "-9999")
                    return "NULL";
                else
                    return modifiedby;
            }
            set
            {
                modifiedby = value.Truncate(16);
            }
        }

        /// <summary>
        /// Set through Truncate with 16 and not serialized. It shares no field with Test_step.
        /// </summary>
        internal string Test_step2
        {
            get
            {
                if (test_step2 == "-9999")
                    return "NULL";
                else
                    return test_step2;
            }
            set
            {
                test_step2 = value.Truncate(16);
            }
        }


        /// <summary>
        /// Returns the field with no "-9999" mapping. Since nothing assigns it, a new record
        /// returns empty text here, not NULL.
        /// </summary>
        internal string Sql
        {
            get
            {
                return sql;
            }
        }

        /// <summary>
        /// Returns the field as stored, with no mapping.
        /// </summary>
        internal string Fields
        {
            get
            {
                return fields;
            }
        }

        /// <summary>
        /// Returns the field as stored, with no mapping.
        /// </summary>
        internal string Values
        {
            get
            {
                return values;
            }
        }

        /// <summary>
        /// Builds one line of 67 values in the column order of GetDefFileContents. It reads each
        /// value through its property getter, so a stored "-9999" is written as NULL. No line break
        /// is added at the end. For example, a freshly constructed record yields NULL, separator,
        /// NULL, and so on, 67 NULLs in all.
        /// </summary>
        internal string Serialize()
        {
            // A single builder collects the whole line and is turned into a string once, at the
            // end.
            StringBuilder sb = new StringBuilder();
            // The first value has no separator in front of it. Every later value is preceded by
            // exactly one.
            sb.Append(AssetNumber);
            // The numbering here counts separators, not values. The last value has no separator
            // after it, so there are 66 separators for 67 values.
            sb.Append(Utility.ExportSeparator); // 1
            sb.Append(C2301);
            sb.Append(Utility.ExportSeparator); // 2
            sb.Append(C2333);
            sb.Append(Utility.ExportSeparator); // 3
            sb.Append(Row_num);
            sb.Append(Utility.ExportSeparator); // 4
            sb.Append(Test_desc);
            sb.Append(Utility.ExportSeparator); // 5
            // Test_step comes sixth here, although its field is declared much later. The order
            // follows the definition file, not the declaration order.
            sb.Append(Test_step);
            sb.Append(Utility.ExportSeparator); // 6
            sb.Append(Cpt);
            sb.Append(Utility.ExportSeparator); // 7
            sb.Append(Cpt_p);
            sb.Append(Utility.ExportSeparator); // 8
            sb.Append(Cpt_u);
            sb.Append(Utility.ExportSeparator); // 9
            sb.Append(Sys_actual);
            sb.Append(Utility.ExportSeparator); // 10
            sb.Append(Sys_actual_p);
            sb.Append(Utility.ExportSeparator); // 11
            sb.Append(Sys_actual_u);
            sb.Append(Utility.ExportSeparator); // 12
            sb.Append(Uut_ind);
            sb.Append(Utility.ExportSeparator); // 13
            sb.Append(Uut_ind_p);
            sb.Append(Utility.ExportSeparator); // 14
            sb.Append(Uut_ind_u);
            sb.Append(Utility.ExportSeparator); // 15
            sb.Append(Measurement);
            sb.Append(Utility.ExportSeparator); // 16
            sb.Append(Measurement_p);
            sb.Append(Utility.ExportSeparator); // 17
            sb.Append(Measurement_u);
            sb.Append(Utility.ExportSeparator); // 18
            // Tol is written before Dev here, matching columns 19 to 24 of the definition.
            sb.Append(Tol);
            sb.Append(Utility.ExportSeparator); // 19
            sb.Append(Tol_p);
            sb.Append(Utility.ExportSeparator); // 20
            sb.Append(Tol_u);
            sb.Append(Utility.ExportSeparator); // 21
            sb.Append(Dev);
            sb.Append(Utility.ExportSeparator); // 22
            sb.Append(Dev_p);
            sb.Append(Utility.ExportSeparator); // 23
            sb.Append(Dev_u);
            sb.Append(Utility.ExportSeparator); // 24
            sb.Append(Test_status);
            sb.Append(Utility.ExportSeparator); // 25
            sb.Append(Num_meas);
            sb.Append(Utility.ExportSeparator); // 26
            sb.Append(Sdev);
            sb.Append(Utility.ExportSeparator); // 27
            sb.Append(Sdev_p);
            sb.Append(Utility.ExportSeparator); // 28
            sb.Append(Sdev_u);
            sb.Append(Utility.ExportSeparator); // 29
            sb.Append(Uut_range);
            sb.Append(Utility.ExportSeparator); // 30
            sb.Append(Uut_range_p);
            sb.Append(Utility.ExportSeparator); // 31
            sb.Append(Uut_range_u);
            sb.Append(Utility.ExportSeparator); // 32
            // Meas_flag sits between the Uut_range and Nominal triples, as column 33 of the
            // definition does.
            sb.Append(Meas_flag);
            sb.Append(Utility.ExportSeparator); // 33
            sb.Append(Nominal);
            sb.Append(Utility.ExportSeparator); // 34
            sb.Append(Nominal_p);
            sb.Append(Utility.ExportSeparator); // 35
            sb.Append(Nominal_u);
            sb.Append(Utility.ExportSeparator); // 36
            sb.Append(Error);
            sb.Append(Utility.ExportSeparator); // 37
            sb.Append(Error_p);
            sb.Append(Utility.ExportSeparator); // 38
            sb.Append(Error_u);
            sb.Append(Utility.ExportSeparator); // 39
            sb.Append(Rel_err);
            sb.Append(Utility.ExportSeparator); // 40
            sb.Append(Rel_err_p);
            sb.Append(Utility.ExportSeparator); // 41
            sb.Append(Rel_err_u);
            sb.Append(Utility.ExportSeparator); // 42
            sb.Append(Tol_ref);
            sb.Append(Utility.ExportSeparator); // 43
            sb.Append(Tol_neg);
            sb.Append(Utility.ExportSeparator); // 44
            sb.Append(Tol_neg_p);
            sb.Append(Utility.ExportSeparator); // 45
            sb.Append(Tol_neg_u);
            sb.Append(Utility.ExportSeparator); // 46
            sb.Append(Tol_pos);
            sb.Append(Utility.ExportSeparator); // 47
            sb.Append(Tol_pos_p);
            sb.Append(Utility.ExportSeparator); // 48
            sb.Append(Tol_pos_u);
            sb.Append(Utility.ExportSeparator); // 49
            sb.Append(Tur);
            sb.Append(Utility.ExportSeparator); // 50
            sb.Append(Noisy_flag);
            sb.Append(Utility.ExportSeparator); // 51
            // Fix_flag is written before the Fixq triple, matching columns 52 to 55.
            sb.Append(Fix_flag);
            sb.Append(Utility.ExportSeparator); // 52
            sb.Append(Fixq);
            sb.Append(Utility.ExportSeparator); // 53
            sb.Append(Fixq_p);
            sb.Append(Utility.ExportSeparator); // 54
            sb.Append(Fixq_u);
            sb.Append(Utility.ExportSeparator); // 55
            sb.Append(Varq);
            sb.Append(Utility.ExportSeparator); // 56
            sb.Append(Varq_p);
            sb.Append(Utility.ExportSeparator); // 57
            sb.Append(Varq_u);
            sb.Append(Utility.ExportSeparator); // 58
            sb.Append(Lower_limit);
            sb.Append(Utility.ExportSeparator); // 59
            sb.Append(Lower_limit_p);
            sb.Append(Utility.ExportSeparator); // 60
            sb.Append(Lower_limit_u);
            sb.Append(Utility.ExportSeparator); // 61
            sb.Append(Upper_limit);
            sb.Append(Utility.ExportSeparator); // 62
            sb.Append(Upper_limit_p);
            sb.Append(Utility.ExportSeparator); // 63
            sb.Append(Upper_limit_u);
            sb.Append(Utility.ExportSeparator); // 64
            // Result_type, Corr_flag and Reliable_flag close the line as values 65 to 67.
            sb.Append(Result_type);
            sb.Append(Utility.ExportSeparator); // 65
            sb.Append(Corr_flag);
            sb.Append(Utility.ExportSeparator); // 66
            // The last value has no separator after it, so a reader splitting on the separator
            // gets exactly 67 parts when no value contains the separator.
            sb.Append(Reliable_flag);

            // Returns only the joined values. Any header or line ending is added by whoever writes
            // the line.
            return sb.ToString();
        }

        /// <summary>
        /// Returns the definition text that matches Serialize. The first line is FULLRESULTS,
        /// followed by one column name per line for values 1 through 67. AppendLine ends every
        /// line, the last one included, with Environment.NewLine, so the text has 68 lines and a
        /// trailing line break.
        /// </summary>
        internal static string GetDefFileContents()
        {
        	StringBuilder sb = new StringBuilder();
        	// This header line is not one of the 67 counted columns, so column N is on line N + 1
        	// of the text.
        	sb.AppendLine("FULLRESULTS");
        	// Column 1 is named 4201 and holds AssetNumber. Columns 2 and 3 are named 2301 and
        	// 2333 and hold C2301 and C2333, so these names are numbers, not property names.
        	sb.AppendLine("4201"); // 1
        	sb.AppendLine("2301"); // 2
        	sb.AppendLine("2333"); // 3
        	sb.AppendLine("row_num"); // 4
        	sb.AppendLine("test_desc"); // 5
        	// Column 6 is test_step, which keeps this list in step with Serialize, where Test_step
        	// also comes sixth.
        	sb.AppendLine("test_step"); // 6
        	sb.AppendLine("cpt"); // 7
        	sb.AppendLine("cpt_p"); // 8
        	sb.AppendLine("cpt_u"); // 9
        	sb.AppendLine("sys_actual"); // 10
        	sb.AppendLine("sys_actual_p"); // 11
        	sb.AppendLine("sys_actual_u"); // 12
        	sb.AppendLine("uut_ind"); // 13
        	sb.AppendLine("uut_ind_p"); // 14
        	sb.AppendLine("uut_ind_u"); // 15
        	sb.AppendLine("measurement"); // 16
        	sb.AppendLine("measurement_p"); // 17
        	sb.AppendLine("measurement_u"); // 18
        	sb.AppendLine("tol"); // 19
        	sb.AppendLine("tol_p"); // 20
        	sb.AppendLine("tol_u"); // 21
        	sb.AppendLine("dev"); // 22
        	sb.AppendLine("dev_p"); // 23
        	sb.AppendLine("dev_u"); // 24
        	sb.AppendLine("test_status"); // 25
        	sb.AppendLine("num_meas"); // 26
        	sb.AppendLine("sdev"); // 27
        	sb.AppendLine("sdev_p"); // 28
        	sb.AppendLine("sdev_u"); // 29
        	sb.AppendLine("uut_range"); // 30
        	sb.AppendLine("uut_range_p"); // 31
        	sb.AppendLine("uut_range_u"); // 32
        	sb.AppendLine("meas_flag"); // 33
        	sb.AppendLine("nominal"); // 34
        	sb.AppendLine("nominal_p"); // 35
        	sb.AppendLine("nominal_u"); // 36
        	sb.AppendLine("error"); // 37
        	sb.AppendLine("error_p"); // 38
        	sb.AppendLine("error_u"); // 39
        	sb.AppendLine("rel_err"); // 40
        	sb.AppendLine("rel_err_p"); // 41
        	sb.AppendLine("rel_err_u"); // 42
        	sb.AppendLine("tol_ref"); // 43
        	sb.AppendLine("tol_neg"); // 44
        	sb.AppendLine("tol_neg_p"); // 45
        	sb.AppendLine("tol_neg_u"); // 46
        	sb.AppendLine("tol_pos"); // 47
        	sb.AppendLine("tol_pos_p"); // 48
        	sb.AppendLine("tol_pos_u"); // 49
        	sb.AppendLine("tur"); // 50
        	sb.AppendLine("noisy_flag"); // 51
        	sb.AppendLine("fix_flag"); // 52
        	// From column 53 on, the names are written with a leading capital letter, exactly as
        	// they appear here. Changing that case changes the column names the definition text
        	// gives.
        	sb.AppendLine("Fixq"); // 53
        	sb.AppendLine("Fixq_p"); // 54
        	sb.AppendLine("Fixq_u"); // 55
        	sb.AppendLine("Varq"); // 56
        	sb.AppendLine("Varq_p"); // 57
        	sb.AppendLine("Varq_u"); // 58
        	sb.AppendLine("Lower_limit"); // 59
        	sb.AppendLine("Lower_limit_p"); // 60
        	sb.AppendLine("Lower_limit_u"); // 61
        	sb.AppendLine("Upper_limit"); // 62
        	sb.AppendLine("Upper_limit_p"); // 63
        	sb.AppendLine("Upper_limit_u"); // 64
        	sb.AppendLine("Result_type"); // 65
        	sb.AppendLine("Corr_flag"); // 66
        	// Column 67 matches the last value Serialize writes, Reliable_flag.
        	sb.AppendLine("Reliable_flag"); // 67
        	// The builder's text is returned whole, and nothing in this method writes it anywhere.
        	return sb.ToString();
        }
	}
}
