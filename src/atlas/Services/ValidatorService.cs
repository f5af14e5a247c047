/*
 * Checks that a parent ID and a parent module name are given together, returning an empty string
 * when valid or the joined error messages otherwise, with the name looked up in Modules.
 */
using Atlas.ServiceContracts;

using atlas.Services;



namespace atlas.Services

{

    public class ValidatorService : IValidatorService

    {

        public ValidatorService()

        {



        }



        /// <summary>
        /// Checks run independently and append with no separator. For example, parentId -1 with
        /// module "" yields both the less-than-zero message and the must-be-zero message.
        /// </summary>
        public string ValidateParent(int parentId, string parentModule)

        {

            string result = "";



            if (parentId == 0 && !string.IsNullOrEmpty(parentModule))

            {

                result += "The parent module cannot be set if the parent ID is null or zero.";

            }

            if (parentId < 0)

            {

                result += "The parent ID cannot be set to a value less than zero.";

            }

            if (string.IsNullOrEmpty(parentModule) && parentId != 0)

            {

                result += "The parent ID must be set to zero if the parent module is not set.";

            }

            // The name is looked up only when both are set and the ID is positive, so a negative
            // ID with a name skips this check.
            if (!string.IsNullOrEmpty(parentModule) && parentId > 0)

            {

                var modules = new Modules().GetModules();



                if (!modules.Contains(parentModule))

                {

                    result += "The parent module string is invalid.";

                }

            }



            return result;

        }

    }

}
