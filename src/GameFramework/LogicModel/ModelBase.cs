/*
 * Defines the attribute that tags a model type for automatic registration with an init priority,
 * and the abstract base whose init and release hooks tagged models implement.
 */
using System;

namespace GameFramework.LogicModel {

    public class ModelRegister : Attribute
    {
        public int InitPriority;
        public ModelRegister(int initPriority = 0)
        {
            InitPriority = initPriority;
        }
    }

    public abstract class ModelBase
    {

        public abstract void OnInit();

        public abstract void OnRelease();
    }

}
