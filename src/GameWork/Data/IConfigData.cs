using System.Collections.Generic;

namespace GameWork.Data
{
    /// <summary>A static-data table: its rows as a list, and by key once FillDic has run.</summary>
    public interface IConfigData
    {
        T GetData<T>(object key) where T : class;
        List<T> GetDataList<T>() where T : class;
        void FillDic();
    }

    public interface IFillData
    {
        void FillDic();
    }
}
