/*
 * Declares reading, saving, renaming and deleting a KES_TSKCONFIG_OPT parameter set for each user
 * and task, plus setting a forbid-word flag.
 */
namespace Telsavia.ParamSetting
{
    interface IParamSetting
    {
        DataType.KES_TSKCONFIG_OPT GetSpecifyUserTaskParamInfo(string userName, string taskName);

        /// <summary>
        /// Save takes no task name, so the task has to be identified from paramInfo itself.
        /// </summary>
        void SaveSpecifyUserTaskParamInfo(string userName, DataType.KES_TSKCONFIG_OPT paramInfo);
        
        void UpdateSpecifyUserTaskName(string userName,string oldTaskName, string newTaskName);

        void DeleteSpecifyUserTaskParamInfo(string userName, string taskName);


        void UpdateEnableForbidWordFlag(string userName, string taskName, bool flag);
    }
}
