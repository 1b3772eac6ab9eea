using System;
using System.Reflection;


namespace GUIEngine {
    public class EventBinder {
        /// <summary>
        /// This is an Internally used Method.
        /// Private Constructor for EventBinder
        /// </summary>
        private EventBinder() { }

        /// <summary>
        /// This is a Static method
        /// This method will Bind the Methods in the Parent Object to
        /// a control to handle its events. The Methods to bind the event with
        /// must be tagged with the BinderAttribute and should have exact 
        /// parameters of the event.
        /// Note: EventBinder.BinderAttribute(string ControlID,string EventName) 
        /// class should be used while tagging the methods. For example, to
        /// handle the OnClick event of a button, tag the method like this:
        /// 
        /// [EventBinder.BinderAttribute("Button1","Click")]
        /// private void ButtonClickMethod(object sender, EventArgs e)
        /// {}
        /// </summary>
        public static bool BindEventByAttribute(object parentObject,object controlToBind,String eventname) {
            if(parentObject == null) {
                return false;
            }

            if(controlToBind == null) {
                return false;
            }
      
            object control = controlToBind;

            Type controlType = control.GetType();
            if(controlType == null) {
                return false;
            }

            EventInfo eventInfo = controlType.GetEvent(eventname);
            if(eventInfo == null) {
                return false;
            }            

            Type parentType = parentObject.GetType();
            if(parentType == null) {
                return false;
            }

            bool eventbind = false;
            //Retrieve MethodInfo objects for all non-public instance methods

            BindingFlags methodFlags = (BindingFlags.Instance | BindingFlags.NonPublic);

            BinderAttribute eventBind;

            foreach(MethodInfo methodInfo in parentType.GetMethods(methodFlags)) {
                foreach(Attribute attr in methodInfo.GetCustomAttributes(true) ) {

                    eventBind = (attr as BinderAttribute);

                    //Retrieve a PropertyInfo object representing the Name property  
                    //of the current Control object

                    PropertyInfo nameProperty = controlType.GetProperty("Name");
                    
                    if(nameProperty != null) {
                        object[] noParms = null;
                        string ctrlName = nameProperty.GetValue(control, noParms).ToString();

                        //Determine whether the current MethodInfo object represents the right EventHandler

                        if( eventBind != null && eventBind.eventName == eventname && eventBind.controlID == ctrlName ) {
                            //If yes, attempt to create a Delegate of the target Event object's EventHandlerType  
                            //bound to the current MethodInfo object
                            Delegate eventHandler = Delegate.CreateDelegate(eventInfo.EventHandlerType, parentObject, methodInfo.Name);

                            if (eventHandler != null) {                            
                               eventInfo.AddEventHandler(control, eventHandler);
                                eventbind = true;
                                break;
                            }                            
                        }
                    }
                }
                if(eventbind) {
                    break;
                }
            }

            controlType = null;
            parentType = null;
            eventInfo = null;
            control = null;
            eventBind = null;

            return eventbind;

        }



        /// <summary>
        /// This is a Static method
        /// This method has same functionality as "BindEventByAttribute" method except that
        /// instead of returning the first match of the method from anywhere, it returns the 
        /// exact method given by methodName.
        /// Note: this doesn't need any special class tagged on the methods to be binded
        /// </summary>
        public static bool BindEventByName(object parentObject, object controlToBind , string eventName , string methodName) {

            if(parentObject == null) {
                return false;
            }

            if(controlToBind == null) {
                return false;
            }

            if(eventName == "" || eventName == null) {
                return false;
            }

            if(methodName == "" || methodName == null) {
                return false;
            }

            object control = controlToBind;

            Type controlType = control.GetType();
            if(controlType == null) {
                return false;
            }

            EventInfo eventInfo = controlType.GetEvent(eventName);
            if(eventInfo == null) {
                return false;
            }            

            Type parentType = parentObject.GetType();
            if(parentType == null) {
                return false;
            }

            bool eventbind = false;
            BindingFlags methodFlags = (BindingFlags.Instance | BindingFlags.NonPublic);

            MethodInfo method = parentType.GetMethod(methodName, methodFlags );

            if(method != null) {
                Delegate eventHandler = Delegate.CreateDelegate(eventInfo.EventHandlerType, parentObject, methodName);

                if (eventHandler != null) {                            
                    eventInfo.AddEventHandler(control, eventHandler);
                    eventbind = true;
                }

            }

            controlType = null;
            parentType = null;
            eventInfo = null;
            control = null;

            return eventbind;
        }

        /// <summary>
        /// To Bind the Methods in ParentObject with a Control's event,
        /// the Method should be tagged with this attribute.
        /// </summary>
        [AttributeUsage(AttributeTargets.Method) ]
        public class BinderAttribute : Attribute {
            private string ctrlID;
            private string evntName;

            /// <summary>
            /// Getting/Setting ControlID of the Control.
            /// </summary>
            public string controlID {
                set { ctrlID = value; }
                get { return ctrlID; }
            }

            /// <summary>
            /// Getting/Setting Event name of the control
            /// </summary>
            public string eventName {
                set { evntName = value; }
                get { return evntName; }
            }

            /// <summary>
            /// Constructor
            /// Intializes a Binder with the Control ID and Event to Bind.
            /// </summary>
            public BinderAttribute(string ControlID, string EventName) {

                controlID = ControlID;
                eventName = EventName;
            }
        }
    }
}
