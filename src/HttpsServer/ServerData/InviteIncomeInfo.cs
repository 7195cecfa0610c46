/*
 * Two invite-income replies. InviteIncomeInfo wraps one summary with today and history totals for
 * invite and tribute income as ints. InviteIncomeList wraps dated entries whose date and amount
 * are strings.
 */
using System.Collections.Generic;
using CymeRio;

namespace HttpsServer.ServerData
{
    public class InviteIncomeInfo
    {
        public int code;
        public string message;
        public InviteIncomeInfoData data;
    }

    public class InviteIncomeInfoData
    {
        public string token;
        public string nickname;
        public string avatar;
        public int invite_income_today;
        public int invite_income_history;
        public int tribute_income_today;
        public int tribute_income_history;


    }

    public class InviteIncomeList
    {
        public int code;
        public string message;
        public List<InviteIncomeListData> data;

    }
    public class InviteIncomeListData
    {
        public string create_date;
        public string amount;

    }
}
