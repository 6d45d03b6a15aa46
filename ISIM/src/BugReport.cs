/*
 * Drives a step-by-step feedback form. The user first picks a bug report or an improvement
 * suggestion, which selects one translated question list, then answers its questions one at a time
 * in a single text box. Continue and Back move currentQuestion through that list, saving the box
 * text into Answers at the same index before each move and restoring any saved answer on arrival.
 * After the last question, FinishReport builds a plain-text report with user, system and version
 * details plus each question and answer, and mails it. If sending fails, the report replaces the
 * box text so it can be copied.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Text;
using System.Reflection;

namespace ISIM
{
    public partial class BugReport : Form
    {
        /// <summary>
        /// Points at whichever list the chosen mode uses; it is assigned by reference, so it and
        /// that list are the same object.
        /// </summary>
        private List<String> Questions = new List<String>();
        /// <summary>
        /// Index i holds the answer to Questions[i].
        /// </summary>
        private List<String> Answers = new List<String>();

        private List<String> SuggestImproveQuestions = new List<String>();
        private List<String> ReportBugQuestions = new List<String>();

        /// <summary>
        /// Picks the heading word in the report: BUG when true, IMPROVE suggest when false.
        /// </summary>
        private bool bug = false;

        /// <summary>
        /// Index into Questions of the question on screen, shared by both navigation handlers and
        /// ChangeAnswer.
        /// </summary>
        private int currentQuestion = 0;

        public BugReport()
        {
            InitializeComponent();

            InitializeQuestions();

            SuggestImprove.Text = Global.LangManager.Translate("suggestImprove");
            ReportBug.Text = Global.LangManager.Translate("reportBUG");
            BugReportBotQuestion.Text = Global.LangManager.Translate("bugReportQuestion1");
            BugReportContinue.Text = Global.LangManager.Translate("next");
            BugReportBack.Text = Global.LangManager.Translate("back");
        }

        private void InitializeQuestions()
        {
            ReportBugQuestions.Add(Global.LangManager.Translate("bugQuestion1"));
            ReportBugQuestions.Add(Global.LangManager.Translate("bugQuestion2"));
            ReportBugQuestions.Add(Global.LangManager.Translate("bugQuestion3"));

            SuggestImproveQuestions.Add(Global.LangManager.Translate("suggestionQuestion1"));
            SuggestImproveQuestions.Add(Global.LangManager.Translate("suggestionQuestion2"));
        }

        private void ReportBug_Click(object sender, EventArgs e)
        {
            bug = true;
            Questions = ReportBugQuestions;

            StartReporting();
        }

        private void SuggestImprove_Click(object sender, EventArgs e)
        {
            bug = false;
            Questions = SuggestImproveQuestions;

            StartReporting();
        }

        private void StartReporting()
        {
            ReportBug.Visible = false;
            SuggestImprove.Visible = false;
            BugReportMessageBox.Visible = true;
            BugReportContinue.Visible = true;
            BugReportBack.Visible = true;

            // currentQuestion is still 0 here, so the first question of the chosen list is shown.
            BugReportBotQuestion.Text = Questions[currentQuestion];
            BugReportMessageBox.Focus();
        }

        private void BugReportMessageBox_TextChanged(object sender, EventArgs e)
        {
            // Needs at least six characters, so a short answer such as "no" keeps Continue
            // disabled. Setting Text from code also fires this handler, so the navigation code's
            // text changes re-evaluate the button as well.
            if (BugReportMessageBox.TextLength > 5)
            {
                BugReportContinue.Enabled = true;
            }
            else
            {
                BugReportContinue.Enabled = false;
            }
        }

        private void FinishReport()
        {
            StringBuilder report = new StringBuilder();
            report.Append(Global.myNick + " (" + Environment.UserName + ") is reporting a ");
            report.AppendLine(bug ? "BUG" : "IMPROVE suggest" );
            // The e-mail line is left out entirely when userJid is empty.
            report.Append(Login.GoogleTalk.userJid != "" ?  "Email: " + Login.GoogleTalk.userJid + Environment.NewLine : "");
            report.AppendLine("DateTime: " + DateTime.Now.ToString("dd.MM.yyyy   H:mm:ss"));
            report.AppendLine("Running: " + Environment.OSVersion.VersionString);
            report.AppendLine("Program version: " + Assembly.GetExecutingAssembly().GetName().Version.ToString());
            report.AppendLine("------------------------------------" + Environment.NewLine);

            // Runs to Questions.Count, so Answers must hold an entry for every question; the
            // Continue handler adds the last one just before calling here.
            for (int i = 0; i < Questions.Count; i++)
            {
                report.AppendLine((i + 1) + ") " + Questions[i] + " :");
                report.AppendLine(" >> \"" + Answers[i] + "\"" + Environment.NewLine + Environment.NewLine);
            }

            if (Global.SmtpEmail.SendEmail(Global.developerEmail, report.ToString()))
            {
                MessageBox.Show(Global.LangManager.Translate("reportForwarded"));
                this.Close();
            }
            else
            {
                MessageBox.Show(Global.LangManager.Translate("reportForwardError") + "\n" + Global.developerEmail);
                // Puts the full report in the box, prefixed with the target address, and then
                // selects it for copying.
                BugReportMessageBox.Text = "Mail to: \"" + Global.developerEmail + "\"" +  Environment.NewLine + Environment.NewLine + report.ToString();
                BugReportMessageBox.Focus();
                BugReportMessageBox.SelectAll();
                // These run after the Text assignment, because that assignment fires TextChanged,
                // which would otherwise leave Continue enabled for the long report text.
                BugReportBack.Enabled = false;
                BugReportContinue.Enabled = false;
            }
        }

        private void ChangeAnswer(String answer)
        {
            // Overwrites an answer already saved at this index, else appends. Appending lands at
            // currentQuestion because the wizard moves one step at a time: for example, Count 1 on
            // question 1 adds index 1.
            if (Answers.Count >= currentQuestion + 1)
                Answers[currentQuestion] = answer;
            else
                Answers.Add(answer);
        }

        private void BugReportContinue_Click(object sender, EventArgs e)
        {
            // With three bug questions, Continue advances from 0 to 1 and from 1 to 2; on question
            // 2 it finishes instead.
            if (currentQuestion + 1 < Questions.Count)
            {
                BugReportBack.Enabled = true;
                ChangeAnswer(BugReportMessageBox.Text);
                BugReportContinue.Enabled = false;
                // Clearing fires TextChanged, which keeps Continue disabled unless a saved answer
                // is restored below.
                BugReportMessageBox.Text = "";
                currentQuestion++;
                BugReportBotQuestion.Text = Questions[currentQuestion];

                if (Answers.Count >= currentQuestion + 1)
                {
                    BugReportMessageBox.Text = Answers[currentQuestion];
                }

                // On the last question the button reads "finish", since the next click sends the
                // report.
                if (currentQuestion + 1 < Questions.Count)
                    BugReportContinue.Text = Global.LangManager.Translate("next");
                else
                    BugReportContinue.Text = Global.LangManager.Translate("finish");
            }
            else
            {
                ChangeAnswer(BugReportMessageBox.Text);
                FinishReport();
            }
        }

        private void BugReportBack_Click(object sender, EventArgs e)
        {
            if (currentQuestion > 0)
            {
                ChangeAnswer(BugReportMessageBox.Text);
                currentQuestion--;
                BugReportBotQuestion.Text = Questions[currentQuestion];
                // An answer always exists here, because the user reached a later question only by
                // saving this one with Continue.
                BugReportMessageBox.Text = Answers[currentQuestion];
                BugReportContinue.Text = Global.LangManager.Translate("next");

                if (currentQuestion == 0)
                {
                    BugReportBack.Enabled = false;
                }
            }
        }
    }
}
